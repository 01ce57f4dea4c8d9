using System;
using System.Drawing;
using System.Windows.Forms;

public partial class MainForm
{
    private System.ComponentModel.IContainer components;
    private Button openButton;
    private Button saveButton;
    private Button aboutButton;
    private Button exitButton;
    private StatusStrip statusStrip;
    private ToolStripStatusLabel statusLabel;
    private OpenFileDialog openFileDialog;
    private SaveFileDialog saveDialog;
    private NotifyIcon trayIcon;

    private string filePath;
    private GameValues glyphSetOne = new GameValues();
    private GameValues glyphSetTwo = new GameValues();
    private GameValues glyphSetThree = new GameValues();
    private GameValues glyphSetFour = new GameValues();

    private bool optionOne;
    private bool optionTwo;
    private bool optionThree;
    private bool optionFour;
    private bool optionFive;
    private bool optionSix;
    private bool optionSeven;
    private bool optionEight;
    private bool optionNine;
    private bool optionTen;
    private bool optionEleven;
    private bool optionTwelve;
    private bool optionThirteen;
    private bool optionFourteen;

    private void InitializeComponent()
    {
        components = CreateContainer();
        openButton = CreateButton();
        saveButton = CreateButton();
        aboutButton = CreateButton();
        exitButton = CreateButton();
        statusStrip = CreateStatusStrip();
        statusLabel = CreateStatusLabel();
        openFileDialog = CreateOpenFileDialog();
        saveDialog = CreateSaveFileDialog();
        trayIcon = new NotifyIcon(components);
        SuspendControlLayout(statusStrip);
        SuspendControlLayout(this);

        openButton.Name = "openButton";
        openButton.Text = "Open";
        openButton.Location = new Point(12, 12);
        openButton.Click += OnOpenFileClick;

        saveButton.Name = "saveButton";
        saveButton.Text = "Save";
        saveButton.Location = new Point(93, 12);
        saveButton.Click += SaveFile;

        aboutButton.Name = "aboutButton";
        aboutButton.Text = "About";
        aboutButton.Location = new Point(174, 12);
        aboutButton.Click += OnAboutClick;

        exitButton.Name = "exitButton";
        exitButton.Text = "Exit";
        exitButton.Location = new Point(255, 12);
        exitButton.Click += OnExitClick;

        // Box N raises SetOption N.
        EventHandler[] optionHandlers =
        {
            SetOptionOne, SetOptionTwo, SetOptionThree, SetOptionFour, SetOptionFive,
            SetOptionSix, SetOptionSeven, SetOptionEight, SetOptionNine, SetOptionTen,
            SetOptionEleven, SetOptionTwelve, SetOptionThirteen, SetOptionFourteen,
        };
        for (int i = 0; i < optionHandlers.Length; i++)
        {
            CheckBox optionBox = CreateCheckBox();
            optionBox.Name = "optionBox" + (i + 1);
            optionBox.Text = "Option " + (i + 1);
            optionBox.Location = new Point(12 + i / 7 * 160, 48 + i % 7 * 26);
            optionBox.CheckedChanged += optionHandlers[i];
            Controls.Add(optionBox);
        }

        SetItemName(statusLabel, "statusLabel");
        statusLabel.Text = " ";
        statusStrip.Name = "statusStrip";
        statusStrip.Items.Add(statusLabel);

        trayIcon.Icon = SystemIcons.Application;
        trayIcon.Text = "TL";
        trayIcon.Visible = true;
        trayIcon.MouseClick += OnTrayIconClicked;

        ClientSize = new Size(342, 260);
        Controls.Add(openButton);
        Controls.Add(saveButton);
        Controls.Add(aboutButton);
        Controls.Add(exitButton);
        Controls.Add(statusStrip);
        Name = "MainForm";
        Text = "TL";
        statusStrip.ResumeLayout(false);
        statusStrip.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
