/*
 * Models a message-box button as a result kind plus display text, an optional tag and a click
 * handler. Standard buttons come from lazily created static instances whose captions are read from
 * xx_Translate when each is first requested. The public constructor always yields Custom buttons
 * that carry the caller's text and tag. Standard buttons are equal when their result kinds match,
 * custom buttons only by reference, and the == and != operators route through that Equals.
 */
using System;
using System.Windows.Forms;


namespace melrorio
{
  public class xx_MessageBoxButton
  {
    /// <summary>
    /// Result kind is fixed at construction and decides where the caption comes from, how equality
    /// works and which ToString format is used.
    /// </summary>
    private xx_MessageBoxResult m_result;
    private String m_text;
    private Object m_tag;
    /// <summary>
    /// The handler is only stored here for callers to read or set; nothing in this class invokes
    /// it.
    /// </summary>
    private EventHandler m_buttonClickedHandler = null;

    /// <summary>
    /// This is the only constructor outside code can reach, so every externally created instance is
    /// Custom.
    /// </summary>
    public xx_MessageBoxButton(String text, Object tag)
      : this(xx_MessageBoxResult.Custom, text, tag)
    {
    }

    private xx_MessageBoxButton(xx_MessageBoxResult result)
      : this(result, "", null)
    {
    }

    /// <summary>
    /// Non-custom kinds ignore text and tag, so their tag stays null and their caption is the
    /// translated string.
    /// </summary>
    private xx_MessageBoxButton(xx_MessageBoxResult result, String text, Object tag)
    {
      m_result = result;
      switch (m_result)
      {
        case xx_MessageBoxResult.None: m_text = xx_Translate.None; break;
        case xx_MessageBoxResult.OK: m_text = xx_Translate.Ok; break;
        case xx_MessageBoxResult.Cancel: m_text = xx_Translate.Cancel; break;
        case xx_MessageBoxResult.Abort: m_text = xx_Translate.Abort; break;
        case xx_MessageBoxResult.Retry: m_text = xx_Translate.Retry; break;
        case xx_MessageBoxResult.Ignore: m_text = xx_Translate.Ignore; break;
        case xx_MessageBoxResult.Yes: m_text = xx_Translate.Yes; break;
        case xx_MessageBoxResult.No: m_text = xx_Translate.No; break;
        case xx_MessageBoxResult.YesToAll: m_text = xx_Translate.YesToAll; break;
        case xx_MessageBoxResult.NoToAll: m_text = xx_Translate.NoToAll; break;
        case xx_MessageBoxResult.Custom: m_text = text; m_tag = tag; break;
      }
    }

    /// <summary>
    /// The setter also works on the shared static instances, so changing OK's text changes it
    /// everywhere that instance is used.
    /// </summary>
    public String Text { get { return m_text; } set { m_text = value; } }

    public Object Tag { get { return m_tag; } set { m_tag = value; } }

    public EventHandler ButtonClickedHandler { get { return m_buttonClickedHandler; } set { m_buttonClickedHandler = value; } }

    private static xx_MessageBoxButton m_buttonNone = null;
    /// <summary>
    /// The instance is created on first access and then reused, so repeated calls return the same
    /// object.
    /// </summary>
    public static xx_MessageBoxButton None { get { if (m_buttonNone == null) { m_buttonNone = new xx_MessageBoxButton(xx_MessageBoxResult.None); } return m_buttonNone; } }
    private static xx_MessageBoxButton m_buttonOK = null;
    public static xx_MessageBoxButton OK { get { if (m_buttonOK == null) { m_buttonOK = new xx_MessageBoxButton(xx_MessageBoxResult.OK); } return m_buttonOK; } }
    private static xx_MessageBoxButton m_buttonCancel = null;
    public static xx_MessageBoxButton Cancel { get { if (m_buttonCancel == null) { m_buttonCancel = new xx_MessageBoxButton(xx_MessageBoxResult.Cancel); } return m_buttonCancel; } }
    private static xx_MessageBoxButton m_buttonAbort = null;
    public static xx_MessageBoxButton Abort { get { if (m_buttonAbort == null) { m_buttonAbort = new xx_MessageBoxButton(xx_MessageBoxResult.Abort); } return m_buttonAbort; } }
    private static xx_MessageBoxButton m_buttonRetry = null;
    public static xx_MessageBoxButton Retry { get { if (m_buttonRetry == null) { m_buttonRetry = new xx_MessageBoxButton(xx_MessageBoxResult.Retry); } return m_buttonRetry; } }
    private static xx_MessageBoxButton m_buttonIgnore = null;
    public static xx_MessageBoxButton Ignore { get { if (m_buttonIgnore == null) { m_buttonIgnore = new xx_MessageBoxButton(xx_MessageBoxResult.Ignore); } return m_buttonIgnore; } }
    private static xx_MessageBoxButton m_buttonYes = null;
    public static xx_MessageBoxButton Yes { get { if (m_buttonYes == null) { m_buttonYes = new xx_MessageBoxButton(xx_MessageBoxResult.Yes); } return m_buttonYes; } }
    private static xx_MessageBoxButton m_buttonNo = null;
    public static xx_MessageBoxButton No { get { if (m_buttonNo == null) { m_buttonNo = new xx_MessageBoxButton(xx_MessageBoxResult.No); } return m_buttonNo; } }
    private static xx_MessageBoxButton m_buttonYesToAll = null;
    public static xx_MessageBoxButton YesToAll { get { if (m_buttonYesToAll == null) { m_buttonYesToAll = new xx_MessageBoxButton(xx_MessageBoxResult.YesToAll); } return m_buttonYesToAll; } }
    private static xx_MessageBoxButton m_buttonNoToAll = null;
    public static xx_MessageBoxButton NoToAll { get { if (m_buttonNoToAll == null) { m_buttonNoToAll = new xx_MessageBoxButton(xx_MessageBoxResult.NoToAll); } return m_buttonNoToAll; } }

    public static bool operator ==(xx_MessageBoxButton b1, xx_MessageBoxButton b2)
    {
      // The static Object.Equals returns true for two nulls, false when only one is null, and
      // otherwise calls b1.Equals(b2).
      return Object.Equals(b1, b2);
    }

    public static bool operator !=(xx_MessageBoxButton b1, xx_MessageBoxButton b2)
    {
      return !Object.Equals(b1, b2);
    }

    public override bool Equals(Object obj)
    {
      xx_MessageBoxButton button = obj as xx_MessageBoxButton;
      // When obj is a standard button, only the result kinds are compared; for example, a Custom
      // button compared with OK evaluates Custom == OK, which is false.
      if (button != null && button.m_result != xx_MessageBoxResult.Custom)
      {
        return m_result == button.m_result;
      }
      // A Custom or non-button argument falls back to reference identity, so two Custom buttons
      // with the same text and tag are unequal.
      return base.Equals(obj);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public override String ToString()
    {
      String text = "";
      switch (m_result)
      {
        // For text Save and tag 7 this gives "CustomButton: Save, 7"; a null tag formats as an
        // empty string.
        case xx_MessageBoxResult.Custom: text = String.Format("CustomButton: {0}, {1}", m_text, m_tag); break;
        // Standard buttons print only their result kind, for example "Button: OK".
        default: text = String.Format("Button: {0}", m_result); break;
      }
      return text;
    }
  }
}
