/*
 * Selects every item in the currently focused view.
 */
using System;
using SCFiler2.ViewInterface;

namespace SCFiler2.Operation
{
    public class SelectAll : Action
    {
        public override string DisplayString
        {
            get { return "全て選択"; }
        }

        public override ActionType Type
        {
            get
            {
                return ActionType.View;
            }
        }

        public override void Execute()
        {
            IItemView currentView = ViewInterfaces.CurrentItemView;
            currentView.SelectAll();
            // Only a file view has a select mode, and it is reset to Normal.
            if (currentView.Type == ViewType.FileView)
            {
                ((IFileView)currentView).SelectMode = SelectMode.Normal;
            }
        }
    }
}
