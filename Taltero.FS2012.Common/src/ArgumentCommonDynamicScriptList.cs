using Taltero.FS2012.Common;

namespace Taltero.FS2012.Common
{
}
