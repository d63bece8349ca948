/*
 * Each test drives one library control or engine directly and checks its visible result: a desktop
 * alert shown and then closed, a calculator engine fed one key press at a time, a navigation bar
 * image element sized against its image, location settings sent through binary serialization and
 * read back, and the program's Go To Date window. Each test builds its own objects inside the
 * test, so none depends on another's state.
 */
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
    /// The library's desktop alert window, and the editors' calculator engine.
    /// </summary>
    public class ControlsTests
    {
        [Fact]
        public void DesktopAlert_CloseRaisesClosedWithTheWindowData()
        {
            using (UltraDesktopAlert alert = new UltraDesktopAlert())
            {
                // With AutoClose set to False, the test's own Close call ends the window, and the
                // handler captures the Data of the window that closed.
                alert.AutoClose = Infragistics.Win.DefaultableBoolean.False;
                object closedData = null;
                alert.DesktopAlertClosed += (sender, e) => closedData = e.WindowInfo.Data;

                UltraDesktopAlertShowWindowInfo showInfo = new UltraDesktopAlertShowWindowInfo("Reminder", "Meeting at 10:00", null);
                // The boxed 42 set here must arrive unchanged in the closed event's
                // WindowInfo.Data, which is compared as an object below.
                showInfo.Data = 42;
                UltraDesktopAlertWindowInfo window = alert.Show(showInfo);

                Assert.True(window.DesktopAlertWindow.Visible);
                // Closing raises DesktopAlertClosed before the asserts run, and leaves the window
                // disposed.
                window.Close();
                Assert.Equal(42, closedData);
                Assert.True(window.IsDisposed);
            }
        }

        /// <summary>
        /// Each call is one key press: the key text and its button type are wrapped in a
        /// CalculatorButton and pushed to the engine.
        /// </summary>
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
            // Pressing the second operator performs the pending 12 + 3, so the display shows 15;
            // StartsWith allows for any formatting that follows the digits.
            Push(engine, "*", CalculatorButtonType.Operator);
            // The display keeps the intermediate result while the new operator is pending.
            Assert.StartsWith("15", engine.DisplayString);
            Push(engine, "2", CalculatorButtonType.Numeric);
            // Equals applies the pending multiply to the intermediate result: 15 * 2 = 30.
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
            // A second equals applies the last operator and operand again: 3 - 2 = 1.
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
            // Dividing 8 by 0 sets HasErrorOccurred instead of throwing out of PushButton.
            Push(engine, "=", CalculatorButtonType.OperatorPerformPendingCalculations);
            Assert.True(engine.HasErrorOccurred);
        }

        [Fact]
        public void NavigationBarImage_IsScaledOnlyWhenTheSizeDiffers()
        {
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(32, 32))
            {
                // A 32 by 32 image requested at 16 by 16 must be scaled; Initialize with a
                // matching 32 by 32 size then clears Scaled.
                NavigationBarImageUIElement element = new NavigationBarImageUIElement(null, image, new System.Drawing.Size(16, 16));
                Assert.True(element.Scaled);
                Assert.True(element.CenterImage);
                element.Initialize(image, new System.Drawing.Size(32, 32));
                Assert.False(element.Scaled);
            }
        }

        [Fact]
        public void NavigationBarLocationSettings_KeepTheButtonAppearanceThroughSerialization()
        {
            // The button appearance is held by the base class and read back by its deserialization
            // constructor; it must be written with the settings' own active appearance.
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // The first non-public instance constructor is invoked with a single null argument,
            // giving settings without an owner.
            UltraNavigationBarLocationSettings settings = (UltraNavigationBarLocationSettings)typeof(UltraNavigationBarLocationSettings)
                .GetConstructors(flags)[0].Invoke(new object[] { null });
            // Appearance 0 of the base class is reached through its non-public GetAppearance, so
            // both the base's appearance (red back colour) and ActiveAppearance (blue fore colour)
            // can be checked after the round trip.
            MethodInfo getAppearance = typeof(ButtonAppearancesBase).GetMethod("GetAppearance", flags);
            ((Infragistics.Win.AppearanceBase)getAppearance.Invoke(settings, new object[] { 0 })).BackColor = System.Drawing.Color.Red;
            settings.ActiveAppearance.ForeColor = System.Drawing.Color.Blue;

            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                formatter.Serialize(stream, settings);
                // The stream is rewound so Deserialize reads from the start of what Serialize
                // wrote.
                stream.Position = 0;
                UltraNavigationBarLocationSettings read = (UltraNavigationBarLocationSettings)formatter.Deserialize(stream);
                Assert.Equal(System.Drawing.Color.Blue, read.ActiveAppearance.ForeColor);
                Assert.Equal(System.Drawing.Color.Red, ((Infragistics.Win.AppearanceBase)getAppearance.Invoke(read, new object[] { 0 })).BackColor);
            }
        }

        [Fact]
        public void GoToDateForm_TheDateEnteredInTheEditorIsReturnedWhenOkIsClicked()
        {
            // The program's Go To Date window driven through the library's editor and button.
            using (Pribedex.Applications.Selmezo.FormGoToDate form = new Pribedex.Applications.Selmezo.FormGoToDate())
            {
                form.Show();
                DateTime wanted = new DateTime(2027, 3, 15);
                // Find with true also searches nested containers; taking element [0] throws if the
                // control is not found.
                UltraDateTimeEditor editor = (UltraDateTimeEditor)form.Controls.Find("ultraDateTimeEditor", true)[0];
                editor.Value = wanted;
                ((UltraButton)form.Controls.Find("ultraButtonOK", true)[0]).PerformClick();

                // Clicking OK must both set DialogResult to OK and make Date return the value set
                // in the editor.
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(wanted, form.Date);
            }
        }
    }
}
