/*
 * Lets the user pick one map, template, scene or globe document, or a folder of them, and runs
 * each through the document helper's Defragment into a sibling "_Defrag" copy. Depending on the
 * behavior radio buttons, the copy is kept, or it replaces the source (which is either renamed to
 * ".old" or deleted). The helper is created in MainForm_Load and set to null in
 * MainForm_FormClosed, so defragmenting works only between those events.
 * btnSelectFileOrFolder_Click fills the read-only path box through GetFileName or GetFolderName,
 * and btnOK_Click hands that path to ProcessFiles, which drives UISetup and DefragmentFile. Every
 * stage catches its own exceptions and shows them through RTLMessageBox, so one bad file does not
 * stop the rest.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DocDefragmenter
{
    public class MainForm : System.Windows.Forms.Form
    {
    /// <summary>
    /// Used by DefragmentFile; null before Load and after the form closes.
    /// </summary>
    private ESRI.ArcGIS.SystemUtility.IDocumentHelper _DocumentHelper;

    // Internal variable that manages the form items
    System.ComponentModel.IContainer components;

    public MainForm()
    {
        InitializeComponent();
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
        _DocumentHelper = new ESRI.ArcGIS.SystemUtility.DocumentHelperClass();
    }

    private void ProcessFiles()
    {
        //Valid extensions
        List<string> fileExtensions = new List<string>();
        // GetFileName checks the same four extensions, and AddFromFolder runs one search pattern
        // per entry.
        fileExtensions.Add(".mxd");
        fileExtensions.Add(".mxt");
        fileExtensions.Add(".sxd");
        fileExtensions.Add(".3dd");

        List<string> filesToProcess = new List<string>();

        try
        {
            if (fileTypeOptionSingleFile.Checked)
            {
                // Takes the text after the last backslash for the label, so "C:\maps\a.mxd" shows
                // "a.mxd".
                string[] pathParts = txtFileOrFolderPath.Text.Split(new char[] { '\\' });
                // With range 0..2 and value 1, the bar sits halfway while the single file is
                // processed.
                UISetup(pathParts[pathParts.Length - 1], true, 0, 2, 1);
                // Lets the label and bar repaint before Defragment blocks the UI thread.
                Application.DoEvents();
                DefragmentFile(txtFileOrFolderPath.Text);
                UISetup("", false, 0, 0, 0);
            }
            else
            {
                bool recurseSubFolders = fileTypeOptionFolderandSubFolders.Checked;
                AddFromFolder(txtFileOrFolderPath.Text, ref filesToProcess, ref fileExtensions, recurseSubFolders);
                // An empty result, from an empty folder or from every search failing, ends the run
                // without touching the progress display.
                if (filesToProcess.Count == 0)
                {
                    return;
                }

                // The maximum is the file count and the value is set to the index before each
                // file, so the bar shows files already finished; with 4 files it reaches 3 before
                // UISetup resets it.
                UISetup("", true, 0, filesToProcess.Count, 0);
                for (int index = 0; index < filesToProcess.Count; index++)
                {
                    lblFileBeingDefragmented.Text = filesToProcess[index];
                    prgWorking.Value = index;
                    DefragmentFile(filesToProcess[index]);
                }
                UISetup("", false, 0, 0, 0);
            }
        }
        catch (Exception ex)
        {
            RTLMessageBox.Show(string.Format(DocDefragmenter.Properties.Resources.ErrorGeneric, ex.Message), DocDefragmenter.Properties.Resources.ErrorCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void DefragmentFile(string inFileName)
    {
        // A path that no longer exists is skipped without any message.
        if (!System.IO.File.Exists(inFileName))
        {
            return;
        }

        System.IO.FileInfo inFileInfo = new System.IO.FileInfo(inFileName);
        string extension = inFileInfo.Extension;

        try
        {
            //Defragment into a new file next to the source
            string outFileName = inFileName.Insert(inFileName.Length - extension.Length, "_Defrag");
            // The output name puts "_Defrag" before the extension: "C:\m\a.mxd" with ".mxd"
            // (length 4) becomes "C:\m\a_Defrag.mxd". When the create-new option is checked,
            // neither branch below runs and both files remain.
            _DocumentHelper.Defragment(inFileName, outFileName);

            if (behaviorOptionRename.Checked)
            {
                // A leftover ".old" from an earlier run is removed first, because File.Move throws
                // when its destination exists.
                if (System.IO.File.Exists(inFileName + ".old"))
                {
                    System.IO.File.Delete(inFileName + ".old");
                }
                // The source must be moved aside before the copy can take its name.
                System.IO.File.Move(inFileName, inFileName + ".old");
                System.IO.File.Move(outFileName, inFileName);
            }
            else if (behaviorOptionOverwrite.Checked)
            {
                // If the following move throws, the error is shown and the defragmented copy stays
                // under its "_Defrag" name.
                inFileInfo.Delete();
                System.IO.File.Move(outFileName, inFileName);
            }
        }
        catch (Exception ex)
        {
            RTLMessageBox.Show(string.Format(DocDefragmenter.Properties.Resources.ErrorGeneric, ex.Message), DocDefragmenter.Properties.Resources.ErrorCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Appends to the caller's list, with one GetFiles call per extension. A failing search, for
    /// example on an unreadable folder, shows a message and moves on to the next extension, so it
    /// can produce one message per extension.
    /// </summary>
    private void AddFromFolder(string folderPath, ref List<string> filesToProcess, ref List<string> fileExtensions, bool recurseSubFolders)
    {
        foreach (string fileExtension in fileExtensions)
        {
            try
            {
                if (!recurseSubFolders)
                {
                    // Searches only the chosen folder.
                    string[] files = System.IO.Directory.GetFiles(folderPath, "*" + fileExtension, System.IO.SearchOption.TopDirectoryOnly);
                    foreach (string file in files)
                    {
                        filesToProcess.Add(file);
                    }
                }
                else
                {
                    // Searches the folder and every folder below it.
                    string[] files = System.IO.Directory.GetFiles(folderPath, "*" + fileExtension, System.IO.SearchOption.AllDirectories);
                    foreach (string file in files)
                    {
                        filesToProcess.Add(file);
                    }
                }
            }
            catch (Exception ex)
            {
                RTLMessageBox.Show(string.Format(DocDefragmenter.Properties.Resources.ErrorGeneric, ex.Message), DocDefragmenter.Properties.Resources.ErrorCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        ProcessFiles();
    }

    private void btnSelectFileOrFolder_Click(object sender, EventArgs e)
    {
        if (fileTypeOptionSingleFile.Checked)
        {
            // The last "All files" entry lets any file be picked, but GetFileName still rejects it
            // unless it has one of the four extensions.
            string filter = DocDefragmenter.Properties.Resources.MapDoc + " (*.mxd)|*.mxd|"
                + DocDefragmenter.Properties.Resources.MapTmpl + " (*.mxt)|*.mxt|"
                + DocDefragmenter.Properties.Resources.SceneDoc + " (*.sxd)|*.sxd|"
                + DocDefragmenter.Properties.Resources.GlobeDoc + " (*.3dd)|*.3dd|"
                + DocDefragmenter.Properties.Resources.AllFiles + " (*.*)|*.*";
            txtFileOrFolderPath.Text = GetFileName(DocDefragmenter.Properties.Resources.OpenFileTitle, filter);
        }
        else
        {
            txtFileOrFolderPath.Text = GetFolderName(DocDefragmenter.Properties.Resources.OpenFolderTitle);
        }

        // A cancelled dialog leaves the path empty, so OK is enabled only once a path has been
        // chosen.
        if (!string.IsNullOrEmpty(txtFileOrFolderPath.Text))
        {
            btnOK.Enabled = true;
        }
    }

    private string GetFileName(string title, string filter)
    {
        string fileName = string.Empty;
        OpenFileDialog openFileDialog = new OpenFileDialog();
        try
        {
            openFileDialog.Title = title;
            openFileDialog.Filter = filter;
            // Cancel returns the empty string, which the caller treats as no selection.
            if (openFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return fileName;
            }

            // EndsWith here is case-sensitive, so "A.MXD" is rejected with the invalid-selection
            // message and an empty name is returned.
            if (!openFileDialog.FileName.EndsWith(".mxd") && !openFileDialog.FileName.EndsWith(".mxt") && !openFileDialog.FileName.EndsWith(".sxd") && !openFileDialog.FileName.EndsWith(".3dd"))
            {
                RTLMessageBox.Show(DocDefragmenter.Properties.Resources.ErrorInvalidSelection);
                return fileName;
            }

            fileName = openFileDialog.FileName;
        }
        catch (Exception ex)
        {
            RTLMessageBox.Show(string.Format(DocDefragmenter.Properties.Resources.ErrorOpenFile, ex.Message));
        }
        finally
        {
            // Runs on every exit path, including the early returns above.
            openFileDialog.Dispose();
        }
        return fileName;
    }

    private string GetFolderName(string description)
    {
        string folderName = string.Empty;
        FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
        try
        {
            folderBrowserDialog.Description = description;
            // Any result other than OK leaves the name empty.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                folderName = folderBrowserDialog.SelectedPath;
            }
        }
        catch (Exception ex)
        {
            RTLMessageBox.Show(string.Format(DocDefragmenter.Properties.Resources.ErrorAccessFolder, ex.Message));
        }
        finally
        {
            folderBrowserDialog.Dispose();
        }
        return folderName;
    }

    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        // Releases the helper reference when the window closes.
        _DocumentHelper = null;
    }

    private void fileTypeOption_CheckedChanged(object sender, EventArgs e)
    {
        //Clear the path if it does not fit the selected option
        if (fileTypeOptionSingleFile.Checked)
        {
            // Switching to single file clears a path that is not an existing file, such as a
            // folder chosen earlier.
            if (!System.IO.File.Exists(txtFileOrFolderPath.Text))
            {
                txtFileOrFolderPath.Text = "";
                return;
            }
        }
        else if (fileTypeOptionFolder.Checked || fileTypeOptionFolderandSubFolders.Checked)
        {
            // Switching to a folder option clears a path that is not an existing directory, such
            // as a file chosen earlier.
            if (!System.IO.Directory.Exists(txtFileOrFolderPath.Text))
            {
                txtFileOrFolderPath.Text = "";
            }
        }
    }

    /// <summary>
    /// Minimum and Maximum are set before Value, and Value must lie within them or ProgressBar
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    private void UISetup(string fileBeingDefragmented, bool fileBeingDefragmentedVisible, int progressBarMin, int progressBarMax, int progressBarValue)
    {
        lblFileBeingDefragmented.Text = fileBeingDefragmented;
        lblFileBeingDefragmented.Visible = fileBeingDefragmentedVisible;
        prgWorking.Minimum = progressBarMin;
        prgWorking.Maximum = progressBarMax;
        prgWorking.Value = progressBarValue;
    }

    private void btnExit_Click(object sender, EventArgs e)
    {
        // Closes the open forms, which raises FormClosed and drops the helper.
        Application.Exit();
    }

    /// <summary>
    /// Disposes designer-created components only on an explicit dispose, then lets the base form
    /// release its handle.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing == true)
        {
            if ((components != null))
            {
                components.Dispose();
            }
        }

        base.Dispose(disposing);
    }

    // Required by the Windows Form Designer
    private void InitializeComponent()
    {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpProgress = new System.Windows.Forms.GroupBox();
            this.prgWorking = new System.Windows.Forms.ProgressBar();
            this.lblDefragmenting = new System.Windows.Forms.Label();
            this.lblFileBeingDefragmented = new System.Windows.Forms.Label();
            this.fraBehaviour = new System.Windows.Forms.GroupBox();
            this.behaviorOptionOverwrite = new System.Windows.Forms.RadioButton();
            this.behaviorOptionCreateNew = new System.Windows.Forms.RadioButton();
            this.behaviorOptionRename = new System.Windows.Forms.RadioButton();
            this.lblCommandLineInfo = new System.Windows.Forms.Label();
            this.grpFileOrFolder = new System.Windows.Forms.GroupBox();
            this.txtFileOrFolderPath = new System.Windows.Forms.TextBox();
            this.btnSelectFileOrFolder = new System.Windows.Forms.Button();
            this.grpFileOrFolderOptions = new System.Windows.Forms.GroupBox();
            this.fileTypeOptionFolderandSubFolders = new System.Windows.Forms.RadioButton();
            this.fileTypeOptionFolder = new System.Windows.Forms.RadioButton();
            this.fileTypeOptionSingleFile = new System.Windows.Forms.RadioButton();
            this.grpProgress.SuspendLayout();
            this.fraBehaviour.SuspendLayout();
            this.grpFileOrFolder.SuspendLayout();
            this.grpFileOrFolderOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.BackColor = System.Drawing.SystemColors.Control;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnExit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpProgress
            // 
            resources.ApplyResources(this.grpProgress, "grpProgress");
            this.grpProgress.BackColor = System.Drawing.SystemColors.Control;
            this.grpProgress.Controls.Add(this.prgWorking);
            this.grpProgress.Controls.Add(this.lblDefragmenting);
            this.grpProgress.Controls.Add(this.lblFileBeingDefragmented);
            this.grpProgress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpProgress.Name = "grpProgress";
            this.grpProgress.TabStop = false;
            // 
            // prgWorking
            // 
            resources.ApplyResources(this.prgWorking, "prgWorking");
            this.prgWorking.Name = "prgWorking";
            // 
            // lblDefragmenting
            // 
            this.lblDefragmenting.BackColor = System.Drawing.SystemColors.Control;
            this.lblDefragmenting.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDefragmenting.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblDefragmenting, "lblDefragmenting");
            this.lblDefragmenting.Name = "lblDefragmenting";
            // 
            // lblFileBeingDefragmented
            // 
            this.lblFileBeingDefragmented.BackColor = System.Drawing.SystemColors.Control;
            this.lblFileBeingDefragmented.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFileBeingDefragmented.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblFileBeingDefragmented, "lblFileBeingDefragmented");
            this.lblFileBeingDefragmented.Name = "lblFileBeingDefragmented";
            // 
            // fraBehaviour
            // 
            resources.ApplyResources(this.fraBehaviour, "fraBehaviour");
            this.fraBehaviour.BackColor = System.Drawing.SystemColors.Control;
            this.fraBehaviour.Controls.Add(this.behaviorOptionOverwrite);
            this.fraBehaviour.Controls.Add(this.behaviorOptionCreateNew);
            this.fraBehaviour.Controls.Add(this.behaviorOptionRename);
            this.fraBehaviour.Controls.Add(this.lblCommandLineInfo);
            this.fraBehaviour.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraBehaviour.Name = "fraBehaviour";
            this.fraBehaviour.TabStop = false;
            // 
            // behaviorOptionOverwrite
            // 
            this.behaviorOptionOverwrite.BackColor = System.Drawing.SystemColors.Control;
            this.behaviorOptionOverwrite.Cursor = System.Windows.Forms.Cursors.Default;
            this.behaviorOptionOverwrite.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.behaviorOptionOverwrite, "behaviorOptionOverwrite");
            this.behaviorOptionOverwrite.Name = "behaviorOptionOverwrite";
            this.behaviorOptionOverwrite.TabStop = true;
            this.behaviorOptionOverwrite.UseVisualStyleBackColor = false;
            // 
            // behaviorOptionCreateNew
            // 
            this.behaviorOptionCreateNew.BackColor = System.Drawing.SystemColors.Control;
            this.behaviorOptionCreateNew.Checked = true;
            this.behaviorOptionCreateNew.Cursor = System.Windows.Forms.Cursors.Default;
            this.behaviorOptionCreateNew.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.behaviorOptionCreateNew, "behaviorOptionCreateNew");
            this.behaviorOptionCreateNew.Name = "behaviorOptionCreateNew";
            this.behaviorOptionCreateNew.TabStop = true;
            this.behaviorOptionCreateNew.UseVisualStyleBackColor = false;
            // 
            // behaviorOptionRename
            // 
            this.behaviorOptionRename.BackColor = System.Drawing.SystemColors.Control;
            this.behaviorOptionRename.Cursor = System.Windows.Forms.Cursors.Default;
            this.behaviorOptionRename.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.behaviorOptionRename, "behaviorOptionRename");
            this.behaviorOptionRename.Name = "behaviorOptionRename";
            this.behaviorOptionRename.TabStop = true;
            this.behaviorOptionRename.UseVisualStyleBackColor = false;
            // 
            // lblCommandLineInfo
            // 
            this.lblCommandLineInfo.BackColor = System.Drawing.SystemColors.Control;
            this.lblCommandLineInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCommandLineInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblCommandLineInfo, "lblCommandLineInfo");
            this.lblCommandLineInfo.Name = "lblCommandLineInfo";
            // 
            // grpFileOrFolder
            // 
            resources.ApplyResources(this.grpFileOrFolder, "grpFileOrFolder");
            this.grpFileOrFolder.BackColor = System.Drawing.SystemColors.Control;
            this.grpFileOrFolder.Controls.Add(this.txtFileOrFolderPath);
            this.grpFileOrFolder.Controls.Add(this.btnSelectFileOrFolder);
            this.grpFileOrFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpFileOrFolder.Name = "grpFileOrFolder";
            this.grpFileOrFolder.TabStop = false;
            // 
            // txtFileOrFolderPath
            // 
            this.txtFileOrFolderPath.AcceptsReturn = true;
            resources.ApplyResources(this.txtFileOrFolderPath, "txtFileOrFolderPath");
            this.txtFileOrFolderPath.BackColor = System.Drawing.SystemColors.Window;
            this.txtFileOrFolderPath.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtFileOrFolderPath.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFileOrFolderPath.Name = "txtFileOrFolderPath";
            this.txtFileOrFolderPath.ReadOnly = true;
            // 
            // btnSelectFileOrFolder
            // 
            resources.ApplyResources(this.btnSelectFileOrFolder, "btnSelectFileOrFolder");
            this.btnSelectFileOrFolder.BackColor = System.Drawing.SystemColors.Control;
            this.btnSelectFileOrFolder.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSelectFileOrFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSelectFileOrFolder.Name = "btnSelectFileOrFolder";
            this.btnSelectFileOrFolder.UseVisualStyleBackColor = false;
            this.btnSelectFileOrFolder.Click += new System.EventHandler(this.btnSelectFileOrFolder_Click);
            // 
            // grpFileOrFolderOptions
            // 
            resources.ApplyResources(this.grpFileOrFolderOptions, "grpFileOrFolderOptions");
            this.grpFileOrFolderOptions.BackColor = System.Drawing.SystemColors.Control;
            this.grpFileOrFolderOptions.Controls.Add(this.fileTypeOptionFolderandSubFolders);
            this.grpFileOrFolderOptions.Controls.Add(this.fileTypeOptionFolder);
            this.grpFileOrFolderOptions.Controls.Add(this.fileTypeOptionSingleFile);
            this.grpFileOrFolderOptions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpFileOrFolderOptions.Name = "grpFileOrFolderOptions";
            this.grpFileOrFolderOptions.TabStop = false;
            // 
            // fileTypeOptionFolderandSubFolders
            // 
            this.fileTypeOptionFolderandSubFolders.BackColor = System.Drawing.SystemColors.Control;
            this.fileTypeOptionFolderandSubFolders.Cursor = System.Windows.Forms.Cursors.Default;
            this.fileTypeOptionFolderandSubFolders.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.fileTypeOptionFolderandSubFolders, "fileTypeOptionFolderandSubFolders");
            this.fileTypeOptionFolderandSubFolders.Name = "fileTypeOptionFolderandSubFolders";
            this.fileTypeOptionFolderandSubFolders.TabStop = true;
            this.fileTypeOptionFolderandSubFolders.UseVisualStyleBackColor = false;
            this.fileTypeOptionFolderandSubFolders.CheckedChanged += new System.EventHandler(this.fileTypeOption_CheckedChanged);
            // 
            // fileTypeOptionFolder
            // 
            this.fileTypeOptionFolder.BackColor = System.Drawing.SystemColors.Control;
            this.fileTypeOptionFolder.Cursor = System.Windows.Forms.Cursors.Default;
            this.fileTypeOptionFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.fileTypeOptionFolder, "fileTypeOptionFolder");
            this.fileTypeOptionFolder.Name = "fileTypeOptionFolder";
            this.fileTypeOptionFolder.TabStop = true;
            this.fileTypeOptionFolder.UseVisualStyleBackColor = false;
            this.fileTypeOptionFolder.CheckedChanged += new System.EventHandler(this.fileTypeOption_CheckedChanged);
            // 
            // fileTypeOptionSingleFile
            // 
            this.fileTypeOptionSingleFile.BackColor = System.Drawing.SystemColors.Control;
            this.fileTypeOptionSingleFile.Checked = true;
            this.fileTypeOptionSingleFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.fileTypeOptionSingleFile.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.fileTypeOptionSingleFile, "fileTypeOptionSingleFile");
            this.fileTypeOptionSingleFile.Name = "fileTypeOptionSingleFile";
            this.fileTypeOptionSingleFile.TabStop = true;
            this.fileTypeOptionSingleFile.UseVisualStyleBackColor = false;
            this.fileTypeOptionSingleFile.CheckedChanged += new System.EventHandler(this.fileTypeOption_CheckedChanged);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpProgress);
            this.Controls.Add(this.fraBehaviour);
            this.Controls.Add(this.grpFileOrFolder);
            this.Controls.Add(this.grpFileOrFolderOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.grpProgress.ResumeLayout(false);
            this.fraBehaviour.ResumeLayout(false);
            this.grpFileOrFolder.ResumeLayout(false);
            this.grpFileOrFolder.PerformLayout();
            this.grpFileOrFolderOptions.ResumeLayout(false);
            this.ResumeLayout(false);

    }
    public Button btnExit;
    public Button btnOK;
    public GroupBox grpProgress;
    public ProgressBar prgWorking;
    public Label lblDefragmenting;
    public Label lblFileBeingDefragmented;
    public GroupBox fraBehaviour;
    /// <summary>
    /// Create-new is checked by default; DefragmentFile acts only on rename or overwrite and
    /// otherwise leaves the "_Defrag" copy beside the source.
    /// </summary>
    public RadioButton behaviorOptionOverwrite;
    public RadioButton behaviorOptionCreateNew;
    public RadioButton behaviorOptionRename;
    public Label lblCommandLineInfo;
    public GroupBox grpFileOrFolder;
    public TextBox txtFileOrFolderPath;
    public Button btnSelectFileOrFolder;
    public GroupBox grpFileOrFolderOptions;
    /// <summary>
    /// All three share fileTypeOption_CheckedChanged; single file starts checked, and ProcessFiles
    /// treats either folder option as a folder run.
    /// </summary>
    public RadioButton fileTypeOptionFolderandSubFolders;
    public RadioButton fileTypeOptionFolder;
    public RadioButton fileTypeOptionSingleFile;
    }
}
