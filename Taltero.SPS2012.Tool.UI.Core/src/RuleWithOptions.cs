/*
 * Groups a list of rules with lists of file, rename, path, dynamic script and extension options,
 * and is marked for runtime serialization.
 */
using System;
using System.Collections.Generic;

namespace Taltero.SPS2012.Tool.UI.Core {
    [Serializable]
    public class RuleWithOptions {
        // Methods
        public RuleWithOptions() {
            // All six lists start empty rather than null, so callers can add to them right after
            // construction, though the public setters can still replace them or set them to null.
            RuleList = new List<Taltero.FS2012.Common.ARule>();
            FileItemList = new List<Taltero.FS2012.Common.IO.OptionFileItem>();
            RenameItemList = new List<Taltero.FS2012.Common.IO.OptionRenameItem>();
            PathItemList = new List<Taltero.FS2012.Common.IO.OptionPathItem>();
            DynamicScriptItemList = new List<Taltero.FS2012.Common.OptionDynamicScriptItem>();
            ExtensionListItem = new List<Taltero.FS2012.Common.IO.OptionExtensionItem>();
        }

        // Properties
        public List<Taltero.FS2012.Common.IO.OptionExtensionItem> ExtensionListItem { get; set; }
        public List<Taltero.FS2012.Common.IO.OptionFileItem> FileItemList { get; set; }
        public List<Taltero.FS2012.Common.IO.OptionPathItem> PathItemList { get; set; }
        public List<Taltero.FS2012.Common.IO.OptionRenameItem> RenameItemList { get; set; }
        public List<Taltero.FS2012.Common.ARule> RuleList { get; set; }
        public List<Taltero.FS2012.Common.OptionDynamicScriptItem> DynamicScriptItemList { get; set; }
    }
}
