using System;
using System.Collections.Generic;
using SCFiler2.Operation;
using Xunit;
using ActionID = SCFiler2.Operation.ActionManager.ActionID;

namespace SCFiler2.Tests
{
    public class CommandTests
    {
        // Option dialog and toolbar create every ID; the toolbar finds an action again by its
        // DisplayString, so each must be non-null, match GetDisplayString and be unique.
        [Fact]
        public void EveryActionIDCreatesAnActionFoundAgainByDisplayString()
        {
            HashSet<string> seen = new HashSet<string>();
            foreach (ActionID id in ActionManager.AllActionID)
            {
                Operation.Action action = ActionManager.CreateAction(id);
                Assert.NotNull(action);
                Assert.Equal(action.DisplayString, ActionManager.GetDisplayString(id));
                Assert.NotEqual("", action.TypeString);
                Assert.True(seen.Add(action.DisplayString), action.DisplayString);
            }
            Assert.Equal(Enum.GetValues(typeof(ActionID)).Length, seen.Count);
        }

        // ExternalToolContextMenu runs tool n through ExecuteExternalTool1 + (n - 1).
        [Fact]
        public void ExternalToolIDsAreConsecutiveAndRunToolsOneToFive()
        {
            for (int n = 1; n <= 5; n++)
            {
                ExecuteExternalTool tool = (ExecuteExternalTool)ActionManager.CreateAction(ActionID.ExecuteExternalTool1 + (n - 1));
                Assert.Equal(n, tool.Index);
            }
        }
    }
}
