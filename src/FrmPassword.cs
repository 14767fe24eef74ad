namespace RC
{
    /// <summary>
    /// The input box for a logger's password: the same as InputBox, with the typed text masked.
    /// </summary>
    public class FrmPassword : InputBox
    {
        public FrmPassword()
        {
            txt_Input.PasswordChar = '*';
            Name = "FrmPassword";
        }

        public static new string Input(string prompt, string title, string defaultText)
        {
            return Input(new FrmPassword(), prompt, title, defaultText);
        }
    }
}
