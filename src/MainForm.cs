/*
 * Thin static wrappers that each forward one call to Windows Forms, Process, BitConverter, file
 * stream, binary reader and writer, or thread APIs, alongside the form's constructor and a nested
 * holder of float values. The constructor builds the designer controls first and then stores the
 * working directory in filePath. The BitConverter helpers use the machine's byte order, while
 * BinaryWriter and BinaryReader always store a float as four little-endian bytes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

public partial class MainForm : Form
{
    public MainForm()
    {
        InitializeComponent();
        // This runs after InitializeComponent and keeps the working directory at construction
        // time, which may not be the executable's folder if the program was started from
        // elsewhere.
        filePath = GetCurrentDirectory();
    }

    internal static string GetCurrentDirectory()
    {
        return Environment.CurrentDirectory;
    }

    /// <summary>
    /// The handle must point to a field whose static data fits the array's element type and length,
    /// or the runtime throws.
    /// </summary>
    internal static void InitializeArray(Array array, RuntimeFieldHandle field)
    {
        RuntimeHelpers.InitializeArray(array, field);
    }

    /// <summary>
    /// A Forms timer raises Tick on the UI thread while it is enabled.
    /// </summary>
    internal static void SetTimerEnabled(global::System.Windows.Forms.Timer timer, bool enabled)
    {
        timer.Enabled = enabled;
    }

    /// <summary>
    /// The interval is in milliseconds, and a value below one throws ArgumentOutOfRangeException.
    /// </summary>
    internal static void SetTimerInterval(global::System.Windows.Forms.Timer timer, int interval)
    {
        timer.Interval = interval;
    }

    /// <summary>
    /// Adding the same handler twice makes it run twice per tick.
    /// </summary>
    internal static void AddTimerTick(global::System.Windows.Forms.Timer timer, EventHandler handler)
    {
        timer.Tick += handler;
    }

    /// <summary>
    /// The name is given without the ".exe" extension. No match gives an empty array.
    /// </summary>
    internal static Process[] GetProcessesByName(string name)
    {
        return Process.GetProcessesByName(name);
    }

    internal static void SetItemText(ToolStripItem item, string text)
    {
        item.Text = text;
    }

    /// <summary>
    /// Four bytes are read from startIndex, so an 8-byte array accepts indexes 0 to 4 and throws
    /// beyond that.
    /// </summary>
    internal static int ToInt32(byte[] value, int startIndex)
    {
        return BitConverter.ToInt32(value, startIndex);
    }

    /// <summary>
    /// The four bytes are in machine order, so ToFloat(GetFloatBytes(x), 0) gives back x on the
    /// same machine.
    /// </summary>
    internal static byte[] GetFloatBytes(float value)
    {
        return BitConverter.GetBytes(value);
    }

    internal static float ToFloat(byte[] value, int startIndex)
    {
        return BitConverter.ToSingle(value, startIndex);
    }

    internal static bool IsRadioChecked(RadioButton button)
    {
        return button.Checked;
    }

    internal static void SetControlEnabled(Control control, bool enabled)
    {
        control.Enabled = enabled;
    }

    internal static bool IsCheckBoxChecked(CheckBox box)
    {
        return box.Checked;
    }

    internal static void SetRadioChecked(RadioButton button, bool value)
    {
        button.Checked = value;
    }

    internal static void SetCheckBoxChecked(CheckBox box, bool value)
    {
        box.Checked = value;
    }

    /// <summary>
    /// Exit closes the forms once pending messages are handled. Code after the call still runs.
    /// </summary>
    internal static void ExitProgram()
    {
        Application.Exit();
    }

    internal static void ShowControl(Control control)
    {
        control.Show();
    }

    internal static void SetWindowState(Form form, FormWindowState state)
    {
        form.WindowState = state;
    }

    internal static void SetShowInTaskbar(Form form, bool value)
    {
        form.ShowInTaskbar = value;
    }

    internal static void SetInitialDirectory(FileDialog dialog, string directory)
    {
        dialog.InitialDirectory = directory;
    }

    /// <summary>
    /// Blocks until the user closes the dialog, so the result tells whether a file was chosen.
    /// </summary>
    internal static DialogResult ShowDialog(CommonDialog dialog)
    {
        return dialog.ShowDialog();
    }

    /// <summary>
    /// Read this only after ShowDialog returned OK.
    /// </summary>
    internal static string GetFileName(FileDialog dialog)
    {
        return dialog.FileName;
    }

    /// <summary>
    /// With FileMode.Open a missing file throws FileNotFoundException, while Create truncates an
    /// existing file.
    /// </summary>
    internal static FileStream OpenFileStream(string path, FileMode mode, FileAccess access)
    {
        return new FileStream(path, mode, access);
    }

    internal static BinaryWriter CreateBinaryWriter(Stream stream)
    {
        return new BinaryWriter(stream);
    }

    internal static void WriteSingle(BinaryWriter writer, float value)
    {
        writer.Write(value);
    }

    /// <summary>
    /// Closing the writer flushes it and also closes its stream, so a later CloseStream on that
    /// stream does nothing more.
    /// </summary>
    internal static void CloseWriter(BinaryWriter writer)
    {
        writer.Close();
    }

    internal static void CloseStream(Stream stream)
    {
        stream.Close();
    }

    internal static BinaryReader CreateBinaryReader(Stream stream)
    {
        return new BinaryReader(stream);
    }

    /// <summary>
    /// Throws EndOfStreamException when fewer than four bytes remain.
    /// </summary>
    internal static float ReadSingle(BinaryReader reader)
    {
        return reader.ReadSingle();
    }

    internal static void CloseReader(BinaryReader reader)
    {
        reader.Close();
    }

    /// <summary>
    /// Blocks until the form closes.
    /// </summary>
    internal static void RunForm(Form form)
    {
        Application.Run(form);
    }

    /// <summary>
    /// The thread is returned unstarted. It is a foreground thread by default, so it keeps the
    /// process alive after the form closes.
    /// </summary>
    internal static Thread CreateThread(ThreadStart start)
    {
        return new Thread(start);
    }

    internal static void StartThread(Thread thread)
    {
        thread.Start();
    }

    internal static void DisposeObject(IDisposable disposable)
    {
        disposable.Dispose();
    }

    internal static global::System.ComponentModel.Container CreateContainer()
    {
        return new global::System.ComponentModel.Container();
    }

    internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
    {
        return Type.GetTypeFromHandle(handle);
    }

    internal static ComponentResourceManager CreateComponentResourceManager(Type type)
    {
        return new ComponentResourceManager(type);
    }

    /// <summary>
    /// Passing the container ties the timer's lifetime to it, and disposing the container disposes
    /// the timer.
    /// </summary>
    internal static global::System.Windows.Forms.Timer CreateTimer(IContainer container)
    {
        return new global::System.Windows.Forms.Timer(container);
    }

    internal static ToolStripStatusLabel CreateStatusLabel()
    {
        return new ToolStripStatusLabel();
    }

    internal static StatusStrip CreateStatusStrip()
    {
        return new StatusStrip();
    }

    internal static Button CreateButton()
    {
        return new Button();
    }

    internal static CheckBox CreateCheckBox()
    {
        return new CheckBox();
    }

    internal static GroupBox CreateGroupBox()
    {
        return new GroupBox();
    }

    internal static RadioButton CreateRadioButton()
    {
        return new RadioButton();
    }

    internal static OpenFileDialog CreateOpenFileDialog()
    {
        return new OpenFileDialog();
    }

    internal static SaveFileDialog CreateSaveFileDialog()
    {
        return new SaveFileDialog();
    }

    internal static ToolTip CreateToolTip(IContainer container)
    {
        return new ToolTip(container);
    }

    /// <summary>
    /// Each suspend needs a matching ResumeLayout, or layout changes stay pending.
    /// </summary>
    internal static void SuspendControlLayout(Control control)
    {
        control.SuspendLayout();
    }

    internal static void SuspendPanelLayout(Control control)
    {
        control.SuspendLayout();
    }

    internal static void SetItemName(ToolStripItem item, string name)
    {
        item.Name = name;
    }

    private class GameValues
    {
        // Every array of every set holds the same number of entries, which SaveFile and
        // OnOpenFileClick take from XPositions.Length.
        private const int EntryCount = 3;

        public float BaseSpeed;
        /// <summary>
        /// Each instance gets its own fixed-length arrays. Nothing here resizes them.
        /// </summary>
        public float[] XPositions = new float[EntryCount];
        public float[] YPositions = new float[EntryCount];
        public float[] Velocities = new float[EntryCount];
        public float[] Accelerations = new float[EntryCount];
        public float[] Extras = new float[EntryCount];
        public float[] Scales = new float[EntryCount];
        public float[] Angles = new float[EntryCount];
        public float[] Offsets = new float[EntryCount];
        public float[] Levels = new float[EntryCount];
        public float Threshold;
    }
}
