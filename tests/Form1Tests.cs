/*
 * Runs Form1 under NUnit through its real controls: each test gets a fresh window, fills its
 * boxes, clicks its buttons and reads the coloured validation log back. One temporary folder per
 * fixture run holds the test XML and schema files, a fake xdg-open script and that script's log.
 * File dialogs are answered by a timer that acts inside the modal loop. Launches are checked by
 * polling the log the script writes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace BrameNia.Tests
{
    /// <summary>
    /// Drives Form1 as Program runs it and as a user clicks it. Files and URLs that the window
    /// opens are caught by a recording xdg-open put first on PATH.
    /// </summary>
    [TestFixture]
    public class Form1Tests
    {
        /// <summary>
        /// Schema whose root r holds one or more n elements typed as int, so each non-numeric n
        /// value yields one validation error.
        /// </summary>
        private const string cSchema =
            "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' targetNamespace='http://drives.colorado.gov/dr3447a' elementFormDefault='qualified'>" +
            "<xs:element name='r'><xs:complexType><xs:sequence><xs:element name='n' type='xs:int' maxOccurs='unbounded'/></xs:sequence></xs:complexType></xs:element>" +
            "</xs:schema>";

        /// <summary>
        /// Unique temp folder for this run, put first on PATH so the fake opener is found before
        /// any installed one.
        /// </summary>
        private string mDir;
        /// <summary>
        /// A new window for each test, made in OpenWindow and disposed in CloseWindow.
        /// </summary>
        private Form1 mForm;

        /// <summary>
        /// Runs once before all tests and must come first, because later launches rely on the PATH
        /// change made here.
        /// </summary>
        [TestFixtureSetUp]
        public void CreateFilesAndOpener()
        {
            mDir = Path.Combine(Path.GetTempPath(), "BrameNiaTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mDir);
            // The script appends each argument on its own line to a log named after itself, so a
            // launch is recorded instead of acting.
            WriteFile("xdg-open", "#!/bin/sh\nprintf '%s\\n' \"$@\" >> \"$0.log\"\n");
            // The script must be executable before PATH lookup will run it, so chmod is awaited
            // before going on.
            Process.Start("chmod", "+x \"" + Path.Combine(mDir, "xdg-open") + "\"").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", mDir + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        [TestFixtureTearDown]
        public void RemoveFiles()
        {
            Directory.Delete(mDir, true);
        }

        [SetUp]
        public void OpenWindow()
        {
            // Removes the previous test's record so Opened waits for this test's launch only;
            // File.Delete does not throw when the file is missing.
            File.Delete(Path.Combine(mDir, "xdg-open.log"));
            mForm = new Form1();
            mForm.Show();
        }

        [TearDown]
        public void CloseWindow()
        {
            mForm.Dispose();
        }

        [Test]
        public void Start_PreselectsTheFirstInstalledCandidate()
        {
            Assert.AreEqual("Pd XSD Validate", mForm.Text);
            // The tooltip component is a private field, so it is read by reflection.
            ToolTip lToolTip = (ToolTip)typeof(Form1).GetField("toolTip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mForm);
            Assert.AreEqual("Select an XML file to validate", lToolTip.GetToolTip(Get<Button>("uxSelectXML")));

            string lShared = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string lAppDir = Path.Combine(lShared, "VelvoMex");
            // The finally block deletes this folder recursively, so the test stops when the folder
            // already exists instead of touching it.
            if (Directory.Exists(lAppDir)) Assert.Ignore("candidates are installed on this machine: " + lAppDir);
            Assert.AreEqual(-1, Get<ComboBox>("uxXMLSourceFile").SelectedIndex);
            Assert.AreEqual("", Get<ComboBox>("uxXSDSourceFile").Text);

            try
            {
                Directory.CreateDirectory(Path.Combine(lAppDir, "BrameNia/XML"));
                Directory.CreateDirectory(Path.Combine(lAppDir, "BrameNia/Schemas/CO/DR3447"));
                File.WriteAllText(Path.Combine(lAppDir, "BrameNia/XML/test.xml"), "<r/>");
                File.WriteAllText(Path.Combine(lAppDir, "BrameNia/Schemas/CO/DR3447/dr3447-schema.xsd"), cSchema);
                // The window is rebuilt so that its constructor sees the candidate files just
                // created.
                CloseWindow();
                OpenWindow();
                Assert.AreEqual(lShared + @"\VelvoMex\BrameNia\XML\test.xml", Get<ComboBox>("uxXMLSourceFile").Text);
                Assert.AreEqual(lShared + @"\VelvoMex\BrameNia\Schemas\CO\DR3447\dr3447-schema.xsd", Get<ComboBox>("uxXSDSourceFile").Text);
            }
            finally
            {
                Directory.Delete(lAppDir, true);
            }
        }

        [Test]
        public void LeavingABox_StripsDoubleQuotes()
        {
            foreach (string lName in new[] { "uxXMLSourceFile", "uxXSDSourceFile" })
            {
                // Focus goes into the box and then moves to the log, so the box's Leave handling
                // runs on the quoted text.
                Get<ComboBox>(lName).Focus();
                Get<ComboBox>(lName).Text = "\"/data/x.xml\"";
                Get<RichTextBox>("uxValidationLog").Focus();
                Assert.AreEqual("/data/x.xml", Get<ComboBox>(lName).Text);
            }
        }

        [Test]
        public void SelectXML_StartsAtTheChosenFileAndPutsTheNewChoiceInTheBox()
        {
            Get<ComboBox>("uxXMLSourceFile").Text = WriteFile("a.xml", "<r/>");
            string lChoice = WriteFile("b.xml", "<r/>");
            string lStartName = null;
            string lStartFolder = null;
            // Must be set up before the click, because PerformClick blocks until the dialog
            // closes.
            AnswerDialog(aDialog =>
            {
                lStartName = FileNameBox(aDialog).Text;
                lStartFolder = aDialog.Controls.OfType<ComboBox>().First(aBox => aBox.GetType().Name == "DirComboBox").Text;
                FillAndClick(aDialog, lChoice, "Open");
            });
            Get<Button>("uxSelectXML").PerformClick();
            Assert.AreEqual("a.xml", lStartName);
            // The folder combo is found by its control type name and shows only the last folder
            // name, so mDir's own name is expected.
            Assert.AreEqual(Path.GetFileName(mDir), lStartFolder);
            Assert.AreEqual(lChoice, Get<ComboBox>("uxXMLSourceFile").Text);
        }

        [Test]
        public void SelectXSD_StartsAtTheTypedFolderAndPutsTheChoiceInTheBox()
        {
            Get<ComboBox>("uxXSDSourceFile").Text = mDir;
            string lChoice = WriteFile("c.xsd", cSchema);
            string lStartName = null;
            AnswerDialog(aDialog =>
            {
                lStartName = FileNameBox(aDialog).Text;
                FillAndClick(aDialog, "c.xsd", "Open");
            });
            Get<Button>("uxSelectXSD").PerformClick();
            // With a folder in the box, the dialog starts with no file name, and the bare name
            // typed in it resolves inside that folder.
            Assert.AreEqual("", lStartName);
            Assert.AreEqual(lChoice, Get<ComboBox>("uxXSDSourceFile").Text);
        }

        [Test]
        public void Validate_LogsTheInputsAndEachViolationInRed()
        {
            string lLog = Validate("<r xmlns='http://drives.colorado.gov/dr3447a'><n>1</n><n>x</n><n>y</n></r>");
            StringAssert.StartsWith("Input XML: " + Path.Combine(mDir, "v.xml") + "\nInput XSD: " + Path.Combine(mDir, "v.xsd") + "\nProcessing started.\n", lLog);
            StringAssert.EndsWith("Processing complete.\n", lLog);
            // Splitting on the error prefix gives one more piece than matches; 1, x and y give two
            // errors, three pieces, so the count is 2.
            Assert.AreEqual(2, lLog.Split(new[] { "\nERROR: " }, StringSplitOptions.None).Length - 1, lLog);
            Assert.AreEqual(Color.Red, ColorOf("ERROR: "));
            Assert.AreEqual(Color.Black, ColorOf("Processing complete."));
        }

        [Test]
        public void BlankValueErrors_AreDroppedOnlyWhileTheBoxIsChecked()
        {
            const string cBlank = "<r xmlns='http://drives.colorado.gov/dr3447a'><n></n><n>x</n></r>";
            // The first two validations run with the box in its initial state, which drops the
            // error for the empty n but keeps the one for x.
            StringAssert.DoesNotContain("The value ''", Validate(cBlank));
            StringAssert.Contains("The value 'x'", Validate(cBlank));

            Get<CheckBox>("uxSkipBlankValueErrors").Checked = false;
            StringAssert.Contains("The value ''", Validate(cBlank));
        }

        [Test]
        public void MalformedXML_IsLoggedAsAnExceptionAndProcessingCompletes()
        {
            // The root element is never closed, so parsing throws instead of reporting a
            // validation error.
            string lLog = Validate("<r xmlns='http://drives.colorado.gov/dr3447a'><n>1</n>");
            StringAssert.Contains("\nEXCEPTION: ", lLog);
            // After an exception the log has a blank line before the closing message.
            StringAssert.EndsWith("\n\nProcessing complete.\n", lLog);
            Assert.AreEqual(Color.Magenta, ColorOf("EXCEPTION: "));
        }

        [Test]
        public void MissingFilesAndBadSchemas_AreLoggedAndProcessingFails()
        {
            // On a fresh window the schema box is empty, so both missing-file errors are logged in
            // order.
            Get<ComboBox>("uxXMLSourceFile").Text = Path.Combine(mDir, "none.xml");
            Get<Button>("uxValidateXML").PerformClick();
            StringAssert.EndsWith("Error: XML source file not found.\nError: XSD schema file not found.\nProcessing failed.\n", Log());
            Assert.AreEqual(Color.Red, ColorOf("Processing failed."));

            Get<ComboBox>("uxXSDSourceFile").Text = WriteFile("m.xsd", cSchema);
            Get<Button>("uxValidateXML").PerformClick();
            StringAssert.EndsWith("Error: XML source file not found.\nProcessing failed.\n", Log());

            // Another namespace fails in Add, an undeclared type in Create.
            Get<ComboBox>("uxXMLSourceFile").Text = WriteFile("m.xml", "<r/>");
            foreach (string lSchema in new[] { cSchema.Replace("dr3447a", "other"), cSchema.Replace("xs:int", "xs:nope") })
            {
                WriteFile("m.xsd", lSchema);
                Get<Button>("uxValidateXML").PerformClick();
                StringAssert.EndsWith("\n\nProcessing failed.\n", Log());
                Assert.AreEqual(Color.Magenta, ColorOf("EXCEPTION: "));
            }
        }

        [Test]
        public void SaveLog_WritesColouredRtfAndOpensIt()
        {
            // Validating with empty boxes fails, which puts a red line into the log to be saved.
            Get<Button>("uxValidateXML").PerformClick();
            string lSaved = Path.Combine(mDir, "log.rtf");
            AnswerDialog(aDialog => FillAndClick(aDialog, lSaved, "Save"));
            Get<Button>("uxSaveLog").PerformClick();
            Assert.AreEqual(lSaved, Opened());
            string lRtf = File.ReadAllText(lSaved);
            StringAssert.StartsWith(@"{\rtf", lRtf);
            StringAssert.Contains("Processing failed.", lRtf);
            // A colour table entry of pure red shows the error colour survived the save to RTF.
            StringAssert.Contains(@"\red255\green0\blue0", lRtf);
        }

        [Test]
        public void ClickingTheXMLPrompt_OpensTheChosenFile()
        {
            // A Windows-style separator is typed, and the opener is expected to get the path with
            // a forward slash and the space kept.
            Get<ComboBox>("uxXMLSourceFile").Text = mDir + @"\a b.xml";
            Click("uxXMLSourceFilePrompt");
            Assert.AreEqual(mDir + "/a b.xml", Opened());
        }

        [Test]
        public void ClickingTheLink_OpensTheMakersPage()
        {
            Click("uxVelvoMexURL");
            Assert.AreEqual("https://www.velvomex.example/othersoftware/", Opened());
        }

        /// <summary>
        /// Looks the control up by Name among the form's direct children; the cast throws if the
        /// type differs.
        /// </summary>
        private T Get<T>(string aName) where T : Control
        {
            return (T)mForm.Controls[aName];
        }

        /// <summary>
        /// Validates aXml against the test schema through the window and returns the log.
        /// </summary>
        private string Validate(string aXml)
        {
            Get<ComboBox>("uxXMLSourceFile").Text = WriteFile("v.xml", aXml);
            Get<ComboBox>("uxXSDSourceFile").Text = WriteFile("v.xsd", cSchema);
            Get<Button>("uxValidateXML").PerformClick();
            return Log();
        }

        private Color ColorOf(string aText)
        {
            RichTextBox lLog = Get<RichTextBox>("uxValidationLog");
            // Selects the first occurrence of aText only, so later lines with the same text are
            // not checked.
            lLog.Select(lLog.Text.IndexOf(aText), aText.Length);
            return lLog.SelectionColor;
        }

        private string Log()
        {
            return Get<RichTextBox>("uxValidationLog").Text;
        }

        private string WriteFile(string aName, string aText)
        {
            string lPath = Path.Combine(mDir, aName);
            File.WriteAllText(lPath, aText);
            return lPath;
        }

        /// <summary>
        /// A label has no PerformClick, so its Click handlers are raised as a mouse click raises them.
        /// </summary>
        private void Click(string aName)
        {
            // Calls the protected Control.OnClick, which raises the control's Click event.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mForm.Controls[aName], new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Waits for the recording xdg-open, which runs apart from the window, and returns what it
        /// was handed.
        /// </summary>
        private string Opened()
        {
            string lLog = Path.Combine(mDir, "xdg-open.log");
            // Polls every 100 ms for up to 50 tries, about 5 seconds, because the script runs as
            // its own process.
            for (int i = 0; i < 50 && !File.Exists(lLog); i++) Thread.Sleep(100);
            // Gives the script time to finish writing after the file first appears.
            Thread.Sleep(100);
            // Trim drops the newline the script adds; several arguments would come back joined by
            // newlines, and null means nothing was launched.
            return File.Exists(lLog) ? File.ReadAllText(lLog).Trim() : null;
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, so a timer answers the dialog from inside
        /// its message loop.
        /// </summary>
        private void AnswerDialog(Action<Form> aAnswer)
        {
            System.Windows.Forms.Timer lTimer = new System.Windows.Forms.Timer();
            lTimer.Interval = 100;
            // Ticks run on the UI thread while ShowDialog pumps messages, so the dialog's controls
            // can be driven from here.
            lTimer.Tick += (aSender, aArgs) =>
            {
                // The dialog is taken to be the first open form that is not the test window.
                Form lDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(aOpen => aOpen != mForm);
                if (lDialog != null)
                {
                    // Stopped before answering so no second tick fires while the dialog is
                    // closing.
                    lTimer.Stop();
                    aAnswer(lDialog);
                }
            };
            lTimer.Start();
        }

        private static ComboBox FileNameBox(Form aDialog)
        {
            // The file name box is taken to be the first editable (DropDown style) combo in the
            // dialog.
            return aDialog.Controls.OfType<ComboBox>().First(aBox => aBox.DropDownStyle == ComboBoxStyle.DropDown);
        }

        private static void FillAndClick(Form aDialog, string aFileName, string aButton)
        {
            FileNameBox(aDialog).Text = aFileName;
            // The button is matched by its exact caption, such as Open or Save.
            aDialog.Controls.OfType<Button>().First(aButtonControl => aButtonControl.Text == aButton).PerformClick();
        }
    }
}
