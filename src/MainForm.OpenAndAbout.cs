public partial class MainForm
{
	private void OnOpenFileClick(object sender, System.EventArgs e)
	{
		// The status is blanked before the dialog opens, so a message from an earlier load does
		// not remain while a new file is chosen.
		SetItemText(statusLabel, " ");
		SetInitialDirectory(openFileDialog, filePath);
		if (ShowDialog(openFileDialog) == System.Windows.Forms.DialogResult.OK)
		{
			var selectedFile = GetFileName(openFileDialog);
			System.IO.FileStream fileStream = null;
			System.IO.BinaryReader binaryReader;
			
			try
			{
				fileStream = OpenFileStream(selectedFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				binaryReader = CreateBinaryReader(fileStream);
				
				// A file shorter than the header and all entries is refused before any value is replaced.
				if (fileStream.Length < (8 + glyphSetOne.XPositions.Length * 36) * 4)
				{
					// For example, with 100 entries per set the file needs (8 + 100 × 36) × 4 =
					// 14432 bytes. EndOfStreamException is an IOException, so the catch below
					// reports a short file as unable to load.
					throw new System.IO.EndOfStreamException();
				}
				
				// The header is eight floats, a base speed then a threshold for sets one to four
				// in turn, which is 32 bytes and the 8 in the length check.
				glyphSetOne.BaseSpeed = ReadSingle(binaryReader);
				glyphSetOne.Threshold = ReadSingle(binaryReader);
				glyphSetTwo.BaseSpeed = ReadSingle(binaryReader);
				glyphSetTwo.Threshold = ReadSingle(binaryReader);
				glyphSetThree.BaseSpeed = ReadSingle(binaryReader);
				glyphSetThree.Threshold = ReadSingle(binaryReader);
				glyphSetFour.BaseSpeed = ReadSingle(binaryReader);
				glyphSetFour.Threshold = ReadSingle(binaryReader);
				
				// Entries are interleaved: for each index, nine values for set one, then set two,
				// set three and set four, so 36 floats (144 bytes) per index. The bound is
				// evaluated on every pass.
				for (var i = 0; i < glyphSetOne.XPositions.Length; i++)
				{
					// Entry i of set one starts at byte 32 + 144 × i, and each later set follows
					// 36 bytes on: for i = 2, set one starts at 320 and set two at 356. The other
					// sets' arrays must have at least glyphSetOne.XPositions.Length elements,
					// because an IndexOutOfRangeException is not caught below.
					glyphSetOne.XPositions[i] = ReadSingle(binaryReader);
					glyphSetOne.YPositions[i] = ReadSingle(binaryReader);
					glyphSetOne.Extras[i] = ReadSingle(binaryReader);
					glyphSetOne.Accelerations[i] = ReadSingle(binaryReader);
					glyphSetOne.Angles[i] = ReadSingle(binaryReader);
					glyphSetOne.Velocities[i] = ReadSingle(binaryReader);
					glyphSetOne.Scales[i] = ReadSingle(binaryReader);
					glyphSetOne.Levels[i] = ReadSingle(binaryReader);
					glyphSetOne.Offsets[i] = ReadSingle(binaryReader);
					
					glyphSetTwo.XPositions[i] = ReadSingle(binaryReader);
					glyphSetTwo.YPositions[i] = ReadSingle(binaryReader);
					glyphSetTwo.Extras[i] = ReadSingle(binaryReader);
					glyphSetTwo.Accelerations[i] = ReadSingle(binaryReader);
					glyphSetTwo.Angles[i] = ReadSingle(binaryReader);
					glyphSetTwo.Velocities[i] = ReadSingle(binaryReader);
					glyphSetTwo.Scales[i] = ReadSingle(binaryReader);
					glyphSetTwo.Levels[i] = ReadSingle(binaryReader);
					glyphSetTwo.Offsets[i] = ReadSingle(binaryReader);
					
					glyphSetThree.XPositions[i] = ReadSingle(binaryReader);
					glyphSetThree.YPositions[i] = ReadSingle(binaryReader);
					glyphSetThree.Extras[i] = ReadSingle(binaryReader);
					glyphSetThree.Accelerations[i] = ReadSingle(binaryReader);
					glyphSetThree.Angles[i] = ReadSingle(binaryReader);
					glyphSetThree.Velocities[i] = ReadSingle(binaryReader);
					glyphSetThree.Scales[i] = ReadSingle(binaryReader);
					glyphSetThree.Levels[i] = ReadSingle(binaryReader);
					glyphSetThree.Offsets[i] = ReadSingle(binaryReader);
					
					glyphSetFour.XPositions[i] = ReadSingle(binaryReader);
					glyphSetFour.YPositions[i] = ReadSingle(binaryReader);
					glyphSetFour.Extras[i] = ReadSingle(binaryReader);
					glyphSetFour.Accelerations[i] = ReadSingle(binaryReader);
					glyphSetFour.Angles[i] = ReadSingle(binaryReader);
					glyphSetFour.Velocities[i] = ReadSingle(binaryReader);
					glyphSetFour.Scales[i] = ReadSingle(binaryReader);
					glyphSetFour.Levels[i] = ReadSingle(binaryReader);
					glyphSetFour.Offsets[i] = ReadSingle(binaryReader);
				}
				
				// The finally block below also passes fileStream to CloseStream after this.
				CloseReader(binaryReader);
				CloseStream(fileStream);
				// The leading bar and spaces match the failure message's format.
				SetItemText(statusLabel, "|  File is loaded");
			}
			catch (System.Exception ex) when (ex is System.IO.IOException || ex is System.UnauthorizedAccessException)
			{
				// Only I/O and access-denied errors end here, and the stream is still closed by
				// the finally block. Other exceptions propagate after it.
				SetItemText(statusLabel, "|  Unable to load file");
			}
			finally
			{
				// The file is closed here too when a read fails, so it does not stay open.
				if (fileStream != null)
				{
					CloseStream(fileStream);
				}
			}
		}
	}
	
	/// <summary>
	/// Static with no parameters, so it fits the ThreadStart delegate that OnAboutClick passes to a
	/// new thread.
	/// </summary>
	public static void ShowAboutBox()
	{
		RunForm(new AboutBox());
	}
	
	private void OnAboutClick(object sender, System.EventArgs e)
	{
		// Each click creates and starts another thread, and ShowAboutBox runs on it rather than on
		// the thread handling the click.
		StartThread(CreateThread(new System.Threading.ThreadStart(ShowAboutBox)));
	}
	
	protected override void Dispose(bool disposing)
	{
		// The components are disposed only on an explicit dispose, where disposing is true.
		// base.Dispose is called in both cases.
		if (disposing)
		{
			if (components != null)
			{
				DisposeObject(components);
			}
		}
		
		base.Dispose(disposing);
	}
}
