using System.Windows.Forms;
using Xunit;

namespace SCFiler2.Tests
{
    public class ExternalToolTests
    {
        static ExtensionRelationCustomize.Item RuleFormInput(string expression, int num)
        {
            using (ExtensionRelationCustomForm form = new ExtensionRelationCustomForm())
            {
                form.Shown += delegate { form.Close(); };
                form.ShowDialog(expression, num);
                return form.InputItem;
            }
        }

        [Fact]
        public void RuleFormGivesNoItemForBadRegexOrNoTool()
        {
            Assert.Null(new ExtensionRelationCustomForm().InputItem);
            Assert.Null(RuleFormInput("(", 2));
            ExtensionRelationCustomize.Item item = RuleFormInput(@"\.txt$", 2);
            Assert.Equal(@"\.txt$", item.expression);
            Assert.Equal(2, item.num);
        }
    }
}
