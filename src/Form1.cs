/*
 * Lets a user pick an XML file and an XSD schema, validates the XML against that schema, and
 * writes a colored log of each step and validation message into a rich text box. On load, the two
 * combo boxes are filled with candidate paths that exist on disk. Validation reads the whole
 * document through a schema-validating reader, whose callback sends each message to
 * WriteToValidationLog. The paths live only in the combo boxes' text, which the Leave handlers
 * strip of double quotes. ShellExecFile opens the chosen files, the saved RTF log and the web
 * link.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;

namespace BrameNia
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();

            // InitializeComponent has already set the icon from resources, so this must come after
            // it to replace it with the icon associated with the running executable.
            this.Icon = Icon.ExtractAssociatedIcon(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            PrepareFileSelections();

            toolTip1.SetToolTip(uxSelectXML, "Select an XML file to validate");
            toolTip1.SetToolTip(uxSelectXSD, "Select an XSD file to validate with");
            toolTip1.SetToolTip(uxXMLSourceFile, "XML file to validate");
            toolTip1.SetToolTip(uxXSDSourceFile, "XSD file to validate with");
            toolTip1.SetToolTip(uxXMLSourceFilePrompt, "Click to open XML file");
            toolTip1.SetToolTip(uxXSDSourceFilePrompt, "Click to open XSD file");
            uxXMLSourceFilePrompt.Cursor = Cursors.Hand;
            uxXSDSourceFilePrompt.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Builds candidate paths under the common application data folder and keeps only those
        /// that exist.
        /// </summary>
        private void PrepareFileSelections()
        {
            string            lAppDir            = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)+@"\VelvoMex\BrameNia";

            uxXMLSourceFile.Items.Add(lAppDir+@"\XML\test.xml");
            uxXSDSourceFile.Items.Add(lAppDir+@"\Schemas\CO\DR3447\dr3447-schema.xsd");

            // Listed after the app-data schema, so it becomes the selection only when the app-data
            // file is missing.
            uxXSDSourceFile.Items.Add(@"V:\Configs\CrashMagic\USA\CO\_MetaData\20180220_DR3447\dr3447-schema.xsd");

            // Runs backwards so RemoveAt never shifts an item that is still to be checked. For
            // items [a, b] with a missing: i=1 keeps b, then i=0 removes a. A forward loop would
            // skip the item that slides into a removed slot.
            for (int i = uxXMLSourceFile.Items.Count-1; i >= 0; i--)
            {
                if (!File.Exists(uxXMLSourceFile.Items[i].ToString())) uxXMLSourceFile.Items.RemoveAt(i);
            }

            for (int i = uxXSDSourceFile.Items.Count-1; i >= 0; i--)
            {
                if (!File.Exists(uxXSDSourceFile.Items[i].ToString())) uxXSDSourceFile.Items.RemoveAt(i);
            }

            // Selecting index 0 puts the first surviving path into Text. If none survive, the box
            // stays empty and validation reports the file as not found.
            if (uxXMLSourceFile.Items.Count > 0) uxXMLSourceFile.SelectedIndex = 0;
            if (uxXSDSourceFile.Items.Count > 0) uxXSDSourceFile.SelectedIndex = 0;
        }

        private void ClearLog()
        {
            uxValidationLog.Clear();
        }

        /// <summary>
        /// Clears the log and echoes both inputs. A reader is built only when both paths exist;
        /// otherwise each missing path gets its own error line.
        /// </summary>
        private void uxValidateXML_Click(object sender, EventArgs e)
        {
            uxValidationLog.Clear();

            WriteToValidationLog("Input XML: "+uxXMLSourceFile.Text,Color.Black,1);
            WriteToValidationLog("Input XSD: "+uxXSDSourceFile.Text, Color.Black, 1);

            if (File.Exists(uxXMLSourceFile.Text) && File.Exists(uxXSDSourceFile.Text))
            {
                XmlReaderSettings lSettings = new XmlReaderSettings();
                XmlReader lReader;
                // Add throws for a schema that is malformed or declares another namespace, and
                // Create for one that does not compile, so either leaves nothing to validate with.
                try
                {
                    lSettings.Schemas.Add("http://drives.colorado.gov/dr3447a", uxXSDSourceFile.Text);
                    lSettings.ValidationType = ValidationType.Schema;
                    // With a handler attached, schema violations are reported through the callback
                    // instead of being thrown. Only malformed XML or I/O failures reach the catch
                    // around Read below.
                    lSettings.ValidationEventHandler += SettingsValidationEventHandler;

                    lReader = XmlReader.Create(uxXMLSourceFile.Text, lSettings);
                }
                catch (Exception ex)
                {
                    WriteToValidationLog("EXCEPTION: "+ex.Message, Color.Magenta, 2);
                    WriteToValidationLog("Processing failed.", Color.Red, 1);
                    return;
                }

                try
                {
                    WriteToValidationLog("Processing started.", Color.Black, 1);
                    // Reading to the end is what drives validation; the loop body is empty. An
                    // exception from malformed XML stops reading at that point and is logged.
                    // "Processing complete" is still written afterwards, so the EXCEPTION line is
                    // the only sign the document was not fully checked.
                    try
                    {
                        while (lReader.Read()) ;
                    }
                    catch (Exception ex)
                    {
                        WriteToValidationLog("EXCEPTION: "+ex.Message, Color.Magenta, 2);
                    }
                }
                finally
                {
                    // The finally releases the XML file even when logging or reading throws.
                    lReader.Close();
                }
                WriteToValidationLog("Processing complete.", Color.Black, 1);
            }
            else
            {
                if (!File.Exists(uxXMLSourceFile.Text)) WriteToValidationLog("Error: XML source file not found.", Color.Red, 1);
                if (!File.Exists(uxXSDSourceFile.Text)) WriteToValidationLog("Error: XSD schema file not found.", Color.Red, 1);
                WriteToValidationLog("Processing failed.", Color.Red, 1);
            }
        }

        /// <summary>
        /// Moving the caret to the end with an empty selection makes SelectionColor apply to the
        /// text appended next. The finally resets the selection color, so later appends or typing
        /// do not inherit aColor. Example: ("ERROR: x", Red, 2) appends "ERROR: x" in red, then two
        /// newlines, which leaves a blank line.
        /// </summary>
        private void WriteToValidationLog(string aText, Color aColor, int aLineFeeds=1)
        {
            Color lOriginalColor = uxValidationLog.ForeColor;
            try
            {
                uxValidationLog.SelectionStart = uxValidationLog.TextLength;
                uxValidationLog.SelectionLength = 0;

                uxValidationLog.SelectionColor = aColor;
                uxValidationLog.AppendText(aText);
                for (int i = 0; i < aLineFeeds; i++)
                {
                    uxValidationLog.AppendText(Environment.NewLine);
                }                
            }
            finally
            {
                uxValidationLog.ForeColor = lOriginalColor;
                uxValidationLog.SelectionColor = lOriginalColor;
            }
        }

        /// <summary>
        /// Called during lReader.Read on the UI thread, so it writes to the control directly.
        /// </summary>
        private void SettingsValidationEventHandler(object sender, ValidationEventArgs e)
        {
            // The blank-value filter matches a substring of the validator's message text. It
            // suppresses only messages worded exactly that way, and only while the checkbox is
            // ticked.
            if (uxSkipBlankValueErrors.Checked && (e.Message.Contains("The value '' is invalid according to its datatype")))
            {
                // ignore
            }
            else if (e.Severity == XmlSeverityType.Error) 
            {
                WriteToValidationLog("ERROR: "+e.Message, Color.Red, 2);
            }
            else if (e.Severity == XmlSeverityType.Warning)
            {
                WriteToValidationLog("WARNING: " + e.Message, Color.DarkGoldenrod, 2);
            }
            else
            {
                WriteToValidationLog("INFO: " + e.Message, Color.LightPink, 2);
            }
        }

        /// <summary>
        /// Starts a process for a path or URL.
        /// </summary>
        private void ShellExecFile(string aFileName)
        {
            using (Process lPro = new Process())
            {
                lPro.StartInfo.FileName = aFileName;
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    // Mono's shell execute does not run the desktop's opener itself, and the
                    // opener is not Mono, so it cannot resolve the backslashes of the candidates.
                    lPro.StartInfo.FileName = "xdg-open";
                    // Example: C:\a\b.xml becomes "C:/a/b.xml", quoted so spaces stay in one
                    // argument.
                    lPro.StartInfo.Arguments = "\"" + aFileName.Replace('\\', '/') + "\"";
                }

                try
                {
                    // The wait cursor covers only the Start call and is restored even if Start
                    // throws. Any such exception is not caught here and reaches the click handler.
                    // Disposing the Process object afterwards releases its handle but does not
                    // close the launched program.
                    Cursor.Current = Cursors.WaitCursor;
                    lPro.Start();
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void uxXMLSourceFilePrompt_Click(object sender, EventArgs e)
        {
            ShellExecFile(uxXMLSourceFile.Text);
        }

        private void uxXSDSourceFilePrompt_Click(object sender, EventArgs e)
        {
            ShellExecFile(uxXSDSourceFile.Text);
        }

        /// <summary>
        /// A pasted quoted path such as "C:\x.xml" becomes C:\x.xml, so the later File.Exists
        /// checks can succeed.
        /// </summary>
        private void uxXMLSourceFile_Leave(object sender, EventArgs e)
        {
            uxXMLSourceFile.Text = uxXMLSourceFile.Text.Replace("\"", "");
        }

        /// <summary>
        /// An existing file opens the dialog in its folder with that file preselected. A folder
        /// path opens the dialog in that folder. Anything else starts in the Personal folder. Only
        /// OK writes back; Cancel leaves the text unchanged.
        /// </summary>
        private void uxSelectXML_Click(object sender, EventArgs e)
        {
            string lInitialDir;
            string lInitialFile;

            if (File.Exists(uxXMLSourceFile.Text))
            {
                lInitialDir = Path.GetDirectoryName(uxXMLSourceFile.Text);
                lInitialFile = Path.GetFileName(uxXMLSourceFile.Text);
            }
            else
            {
                lInitialDir = Directory.Exists(uxXMLSourceFile.Text) ? uxXMLSourceFile.Text : Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                lInitialFile = "";
            }


            OpenXMLSourceFileDialog.InitialDirectory = lInitialDir;
            OpenXMLSourceFileDialog.FileName = lInitialFile;
            if (OpenXMLSourceFileDialog.ShowDialog() == DialogResult.OK)
            {
                uxXMLSourceFile.Text = OpenXMLSourceFileDialog.FileName;
            }
        }

        private void OpenXMLSourceFileDialog_FileOk(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Uses the same start-folder rules as the XML picker, applied to the schema box.
        /// </summary>
        private void uxSelectXSD_Click(object sender, EventArgs e)
        {
            string lInitialDir;
            string lInitialFile;

            if (File.Exists(uxXSDSourceFile.Text))
            {
                lInitialDir = Path.GetDirectoryName(uxXSDSourceFile.Text);
                lInitialFile = Path.GetFileName(uxXSDSourceFile.Text);
            }
            else
            {
                lInitialFile = "";
                lInitialDir = Directory.Exists(uxXSDSourceFile.Text) ? uxXSDSourceFile.Text : Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);                
            }

            OpenXSDSourceFileDialog.InitialDirectory = lInitialDir;
            OpenXSDSourceFileDialog.FileName = lInitialFile;
            if (OpenXSDSourceFileDialog.ShowDialog() == DialogResult.OK)
            {
                uxXSDSourceFile.Text = OpenXSDSourceFileDialog.FileName;
            }
        }

        /// <summary>
        /// SaveFile with only a path writes the box's contents in RTF format. The saved file is
        /// then opened. Cancel does nothing.
        /// </summary>
        private void uxSaveLog_Click(object sender, EventArgs e)
        {
            SaveFileDialog lSaveFileDialog = new SaveFileDialog();
            lSaveFileDialog.Title = "Save log to RTF file";
            lSaveFileDialog.Filter = "RTF files|*.rtf";
            lSaveFileDialog.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            if (lSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                uxValidationLog.SaveFile(lSaveFileDialog.FileName);
                ShellExecFile(lSaveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Strips quotes from the schema path, as the XML box's Leave handler does.
        /// </summary>
        private void uxXSDSourceFile_Leave(object sender, EventArgs e)
        {
            uxXSDSourceFile.Text = uxXSDSourceFile.Text.Replace("\"","");
        }

        private void uxVelvoMexURL_Click(object sender, EventArgs e)
        {
            // The URL has no backslashes, so the Unix path through xdg-open passes it unchanged.
            ShellExecFile(@"https://www.velvomex.example/othersoftware/");
        }
    }
}
