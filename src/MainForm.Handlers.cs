/*
 * Event handlers for the main form. They flip checkboxes, exit, restore the window from the tray
 * icon, raise option flags and save four glyph sets to a binary file chosen by the user. SaveFile
 * writes a fixed header and then interleaved per-index records, so any loader must read fields in
 * exactly that sequence.
 */
using System;
using System.IO;
using System.Windows.Forms;

public partial class MainForm : Form
{
    /// <summary>
    /// Inverting Checked changes its value, so the checkbox also raises its CheckedChanged event as
    /// if the user had clicked it.
    /// </summary>
    private void ToggleCheckBox(CheckBox checkBox)
    {
        checkBox.Checked = !checkBox.Checked;
    }

    private void OnUnusedEventOne(object sender, EventArgs e)
    {
    }

    private void OnExitClick(object sender, EventArgs e)
    {
        // All shutdown work is left to ExitProgram; this handler only forwards the click.
        ExitProgram();
    }

    private void OnTrayIconClicked(object sender, MouseEventArgs e)
    {
        // Show makes the form visible first; then WindowState lifts it out of a minimized state
        // and ShowInTaskbar puts its taskbar button back.
        Show();
        WindowState = FormWindowState.Normal;
        ShowInTaskbar = true;
    }

    private void OnUnusedEventTwo(object sender, EventArgs e)
    {
    }

    private void OnUnusedEventThree(object sender, EventArgs e)
    {
    }

    private void OnUnusedEventFour(object sender, EventArgs e)
    {
    }

    private void OnUnusedEventFive(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Each SetOption handler only sets its flag to true; none of these handlers ever clears a
    /// flag.
    /// </summary>
    private void SetOptionOne(object sender, EventArgs e)
    {
        optionOne = true;
    }

    private void SetOptionTwo(object sender, EventArgs e)
    {
        optionTwo = true;
    }

    private void SetOptionThree(object sender, EventArgs e)
    {
        optionThree = true;
    }

    private void SetOptionFour(object sender, EventArgs e)
    {
        optionFour = true;
    }

    private void SetOptionFive(object sender, EventArgs e)
    {
        optionFive = true;
    }

    private void SetOptionSix(object sender, EventArgs e)
    {
        optionSix = true;
    }

    private void SetOptionSeven(object sender, EventArgs e)
    {
        optionSeven = true;
    }

    private void SetOptionEight(object sender, EventArgs e)
    {
        optionEight = true;
    }

    private void SetOptionNine(object sender, EventArgs e)
    {
        optionNine = true;
    }

    private void SetOptionTen(object sender, EventArgs e)
    {
        optionTen = true;
    }

    private void SetOptionEleven(object sender, EventArgs e)
    {
        optionEleven = true;
    }

    private void SetOptionTwelve(object sender, EventArgs e)
    {
        optionTwelve = true;
    }

    private void SetOptionThirteen(object sender, EventArgs e)
    {
        optionThirteen = true;
    }

    private void SetOptionFourteen(object sender, EventArgs e)
    {
        optionFourteen = true;
    }

    private void OnUnusedEventSix(object sender, EventArgs e)
    {
    }

    private void OnUnusedEventSeven(object sender, EventArgs e)
    {
    }

    private void OnUnusedEventEight(object sender, EventArgs e)
    {
    }

    private void OnUnusedEventNine(object sender, EventArgs e)
    {
    }

    private void OnUnusedEventTen(object sender, EventArgs e)
    {
    }

    private void OnUnusedEventEleven(object sender, EventArgs e)
    {
    }

    private void OnUnusedEventTwelve(object sender, EventArgs e)
    {
    }

    private void OnUnusedEventThirteen(object sender, EventArgs e)
    {
    }

    private void OnUnusedEventFourteen(object sender, EventArgs e)
    {
    }

    private void OnUnusedEventFifteen(object sender, EventArgs e)
    {
    }

    private void OnUnusedEventSixteen(object sender, EventArgs e)
    {
    }

    private void OnUnusedEventSeventeen(object sender, EventArgs e)
    {
    }

    private void SaveFile(object sender, EventArgs e)
    {
        // Clears any earlier save result so a cancelled dialog leaves no stale message.
        statusLabel.Text = " ";
        // The dialog opens in filePath; if the user cancels, nothing is written and the label
        // stays blank.
        saveDialog.InitialDirectory = filePath;
        if (saveDialog.ShowDialog() == DialogResult.OK)
        {
            // FileMode.Create below truncates an existing file of this name, so a failed write can
            // leave a shortened file.
            string filename = saveDialog.FileName;
            try
            {
                // Create File.
                // The using blocks close the writer and the file even when a write fails.
                using (FileStream fs = new FileStream(filename, System.IO.FileMode.Create, FileAccess.Write))
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    // The file starts with eight header values, BaseSpeed then Threshold for each set
                    // in the fixed order one, two, three, four. A reader must use the same
                    // order and the same field types.
                    bw.Write(glyphSetOne.BaseSpeed);
                    bw.Write(glyphSetOne.Threshold);
                    bw.Write(glyphSetTwo.BaseSpeed);
                    bw.Write(glyphSetTwo.Threshold);
                    bw.Write(glyphSetThree.BaseSpeed);
                    bw.Write(glyphSetThree.Threshold);
                    bw.Write(glyphSetFour.BaseSpeed);
                    bw.Write(glyphSetFour.Threshold);

                    // The loop count comes from glyphSetOne.XPositions, so every array in all four
                    // sets must be at least that long. With length N, 36N values follow the
                    // header; for N = 2 that is 72.
                    for (int i = 0; i < glyphSetOne.XPositions.Length; i++)
                    {
                        // One record per index holds nine fields in the order X, Y, extra,
                        // acceleration, angle, velocity, scale, level, offset.
                        bw.Write(glyphSetOne.XPositions[i]);
                        bw.Write(glyphSetOne.YPositions[i]);
                        bw.Write(glyphSetOne.Extras[i]);
                        bw.Write(glyphSetOne.Accelerations[i]);
                        bw.Write(glyphSetOne.Angles[i]);
                        bw.Write(glyphSetOne.Velocities[i]);
                        bw.Write(glyphSetOne.Scales[i]);
                        bw.Write(glyphSetOne.Levels[i]);
                        bw.Write(glyphSetOne.Offsets[i]);

                        // Sets are interleaved by index (one, two, three, four at index i, then
                        // all four at i + 1), not written set by set.
                        bw.Write(glyphSetTwo.XPositions[i]);
                        bw.Write(glyphSetTwo.YPositions[i]);
                        bw.Write(glyphSetTwo.Extras[i]);
                        bw.Write(glyphSetTwo.Accelerations[i]);
                        bw.Write(glyphSetTwo.Angles[i]);
                        bw.Write(glyphSetTwo.Velocities[i]);
                        bw.Write(glyphSetTwo.Scales[i]);
                        bw.Write(glyphSetTwo.Levels[i]);
                        bw.Write(glyphSetTwo.Offsets[i]);

                        bw.Write(glyphSetThree.XPositions[i]);
                        bw.Write(glyphSetThree.YPositions[i]);
                        bw.Write(glyphSetThree.Extras[i]);
                        bw.Write(glyphSetThree.Accelerations[i]);
                        bw.Write(glyphSetThree.Angles[i]);
                        bw.Write(glyphSetThree.Velocities[i]);
                        bw.Write(glyphSetThree.Scales[i]);
                        bw.Write(glyphSetThree.Levels[i]);
                        bw.Write(glyphSetThree.Offsets[i]);

                        bw.Write(glyphSetFour.XPositions[i]);
                        bw.Write(glyphSetFour.YPositions[i]);
                        bw.Write(glyphSetFour.Extras[i]);
                        bw.Write(glyphSetFour.Accelerations[i]);
                        bw.Write(glyphSetFour.Angles[i]);
                        bw.Write(glyphSetFour.Velocities[i]);
                        bw.Write(glyphSetFour.Scales[i]);
                        bw.Write(glyphSetFour.Levels[i]);
                        bw.Write(glyphSetFour.Offsets[i]);
                    }

                    // Closing flushes the buffered data before the success message is shown; the
                    // later disposal by the using blocks has nothing left to do.
                    bw.Close();
                    fs.Close();
                    statusLabel.Text = "|  File is saved";
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                statusLabel.Text = "|  Unable to save file";
            }
        }
    }
}
