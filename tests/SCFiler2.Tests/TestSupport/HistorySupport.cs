using System.Reflection;

namespace SCFiler2.Tests
{
    internal static class HistorySupport
    {
        /// <summary>
        /// Builds and shows a MainForm (its Load starts the histories and plug-ins). ViewInterfaces
        /// reads MainForm.Instance once per process, so it is pointed at this form too.
        /// </summary>
        public static MainForm ShowMainForm()
        {
            MainForm form = new MainForm();
            form.Show();
            typeof(MainForm).Assembly.GetType("SCFiler2.ViewInterface.ViewInterfaces")
                .GetField("mainForm", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, form);
            return form;
        }
    }
}
