namespace RC
{
    /// <summary>FrmModify has changed the alarm limits of the loaded record.</summary>
    public delegate void AlarmModify();

    /// <summary>FrmParamete hands the logger settings back to the main window.</summary>
    public delegate void DelReturnP();

    /// <summary>FrmExport has finished: the main window reloads its data.</summary>
    public delegate void dgLoad();

    /// <summary>FrmExport asks the main window to write the full curve picture.</summary>
    public delegate void dgExport();
}
