/*
 * Abstract base for sub-functions tied to an owner action; subclasses supply OwnerAction and
 * SubFunctionStart, and SetLog does nothing unless overridden.
 */
using Microsoft.SharePoint.Client;
using System;

namespace Taltero.FS2012.Common
{    
    public abstract class ASubFunction
        : ISubFunction
    {
        public abstract AAction OwnerAction { get; set; }
        public abstract void SubFunctionStart();
        public virtual void SetLog(String Description, String WORKLOGKEY)
        {
        }
    }
}
