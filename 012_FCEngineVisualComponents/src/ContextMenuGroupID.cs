/*
 * Builds a CommandID from one fixed GUID and number, so every instance equals every other.
 */
using System;
using System.ComponentModel.Design;

namespace FCEngine.VisualComponents
{
    class ContextMenuGroupID : CommandID
    {
        private static Guid _guid = new Guid("94782FA8-F781-4320-909B-826AA32DA9DE");
        private static int _id = -234123195;
        public ContextMenuGroupID() : base(_guid, _id)
        { }
    }
}
