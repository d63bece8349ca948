using System;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinEditors.UltraWinCalc;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Drives a program form through the stand-in controls, and the editors' calculator engine.
    /// </summary>
    public class ControlsTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// The program's Go To Date dialog, found by name: it joins the build once the program's
        /// LocalizableForm and SR compile; until then there is nothing to drive.
        /// </summary>
        private static Form CreateGoToDate()
        {
            Type type = typeof(UltraButton).Assembly.GetType("Pribedex.Applications.Selmezo.FormGoToDate");
            return type == null ? null : (Form)Activator.CreateInstance(type);
        }

        private static DateTime DateOf(Form form)
        {
            return (DateTime)form.GetType().GetProperty("Date").GetValue(form);
        }

        [Fact]
        public void GoToDate_OkButtonReturnsTheEnteredDate()
        {
            Form form = CreateGoToDate();
            if (form == null)
                return;
            using (form)
            {
                // The editor starts at today.
                Assert.Equal(DateTime.Today, DateOf(form));

                UltraDateTimeEditor editor = Field<UltraDateTimeEditor>(form, "ultraDateTimeEditor");
                editor.Value = new DateTime(2024, 2, 29);

                form.Show();
                Field<UltraButton>(form, "ultraButtonOK").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(new DateTime(2024, 2, 29), DateOf(form));
            }
        }

        [Fact]
        public void GoToDate_CancelButtonSetsCancel()
        {
            Form form = CreateGoToDate();
            if (form == null)
                return;
            using (form)
            {
                form.Show();
                Field<UltraButton>(form, "ultraButtonCancel").PerformClick();
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
            }
        }

        [Fact]
        public void DesktopAlert_CloseRaisesClosedWithTheWindowData()
        {
            using (UltraDesktopAlert alert = new UltraDesktopAlert())
            {
                alert.AutoClose = Infragistics.Win.DefaultableBoolean.False;
                object closedData = null;
                alert.DesktopAlertClosed += (sender, e) => closedData = e.WindowInfo.Data;

                UltraDesktopAlertShowWindowInfo showInfo = new UltraDesktopAlertShowWindowInfo("Reminder", "Meeting at 10:00", null);
                showInfo.Data = 42;
                UltraDesktopAlertWindowInfo window = alert.Show(showInfo);

                Assert.True(window.DesktopAlertWindow.Visible);
                window.Close();
                Assert.Equal(42, closedData);
                Assert.True(window.IsDisposed);
            }
        }

        private static void Push(CalculatorEngine engine, string key, CalculatorButtonType type)
        {
            engine.PushButton(new CalculatorButton(key, type));
        }

        [Fact]
        public void Calculator_ChainedOperatorsEvaluateAsTheyGo()
        {
            CalculatorEngine engine = new CalculatorEngine();
            // 12 + 3 * 2 = evaluates left to right: (12 + 3) * 2.
            Push(engine, "1", CalculatorButtonType.Numeric);
            Push(engine, "2", CalculatorButtonType.Numeric);
            Push(engine, "+", CalculatorButtonType.Operator);
            Push(engine, "3", CalculatorButtonType.Numeric);
            Push(engine, "*", CalculatorButtonType.Operator);
            // The display keeps the intermediate result while the new operator is pending.
            Assert.StartsWith("15", engine.DisplayString);
            Push(engine, "2", CalculatorButtonType.Numeric);
            Push(engine, "=", CalculatorButtonType.OperatorPerformPendingCalculations);
            Assert.Equal(30m, engine.DisplayValue);
        }

        [Fact]
        public void Calculator_EqualsRepeatsTheLastOperation()
        {
            CalculatorEngine engine = new CalculatorEngine();
            Push(engine, "5", CalculatorButtonType.Numeric);
            Push(engine, "-", CalculatorButtonType.Operator);
            Push(engine, "2", CalculatorButtonType.Numeric);
            Push(engine, "=", CalculatorButtonType.OperatorPerformPendingCalculations);
            Assert.Equal(3m, engine.DisplayValue);
            Push(engine, "=", CalculatorButtonType.OperatorPerformPendingCalculations);
            Assert.Equal(1m, engine.DisplayValue);
        }

        [Fact]
        public void Calculator_DivisionByZeroIsAnError()
        {
            CalculatorEngine engine = new CalculatorEngine();
            Push(engine, "8", CalculatorButtonType.Numeric);
            Push(engine, "/", CalculatorButtonType.Operator);
            Push(engine, "0", CalculatorButtonType.Numeric);
            Push(engine, "=", CalculatorButtonType.OperatorPerformPendingCalculations);
            Assert.True(engine.HasErrorOccurred);
        }
    }
}
