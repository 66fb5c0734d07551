/*
 * Closes the MainForm singleton, which ends the application through the form's normal close path.
 */
using System;

namespace SCFiler2.Operation
{
    class ExitApplication : SCFiler2.Operation.Action
    {
        public override string DisplayString
        {
            get
            {
                return "終了";
            }
        }

        public override SCFiler2.Operation.Action.ActionType Type
        {
            get
            {
                return ActionType.Application;
            }
        }

        public override void Execute()
        {
            MainForm.Instance.Close();
        }
    }
}
