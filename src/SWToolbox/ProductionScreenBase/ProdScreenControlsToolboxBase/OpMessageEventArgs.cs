using System;
using System.Windows.Forms;

namespace ABB.Robotics.ProductionScreen.Base
{
    /// <summary>
    /// <para>
    /// Register a listener of information about incoming OpMessages and send them to this listener.
    /// This listener can then manipulate the incoming message(s). The listener can choose to abort the 
    /// execution of the OpMessage.
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This event handler is also called when the event is unhandled to provide feedback to the sender.
    /// </para>
    /// </remarks>
    public delegate void OpMessageHandler(object sender, OpMessageEventArgs e);

    /// <summary>
    /// <para>
    /// This enum specifies the type of instruction that generated the incoming message.
    /// </para>
    /// </summary>
    public enum OpMessageInstruction
    {
        /// <summary>
        /// <para>
        /// Not specified instruction.
        /// </para>
        /// </summary>
        Undefined = -1,
        /// <summary>
        /// <para>
        /// The TPAbort message box instruction generated the message.
        /// </para>
        /// </summary>
        TPAbort = 0,
        /// <summary>
        /// <para>
        /// The TPErase instruction generated the message
        /// </para>
        /// </summary>
        TPErase,
        /// <summary>
        /// <para>
        /// The TPWrite instruction generated the message.
        /// </para>
        /// </summary>
        TPWrite,
        /// <summary>
        /// <para>
        /// The UIMessageBox message box instruction generated the message.
        /// </para>
        /// </summary>
        UIMessageBox,
        /// <summary>
        /// <para>
        /// The UIListView message box instruction generated the message.
        /// </para>
        /// </summary>
        UIListView
    };

    /// <summary>
    /// <para>
    /// This enum specifies the execution levels ordered by descending priority levels.
    /// </para>
    /// </summary>
    public enum OpMessageExecutionLevel
    {
        /// <summary>
        /// <para>
        /// Not specified execution level
        /// </para>
        /// </summary>
        Undefined = -1,
        /// <summary>
        /// <para>
        /// Normal execution level.
        /// </para>
        /// </summary>
        Normal = 0,
        /// <summary>
        /// <para>
        /// User execution level.
        /// </para>
        /// </summary>
        User = 1,
        /// <summary>
        /// <para>
        /// Trap execution level.
        /// </para>
        /// </summary>
        Trap = 2
    };

    /// <summary>
    /// <para>
    /// Contains information about an incoming OpMessage.
    /// If needed, the content of the incoming OpMessage can also be changed.
    /// </para>
    /// </summary>
    public class OpMessageEventArgs : EventArgs
    {
        /// <summary>
        /// Left unset, this field is 0, which is TPAbort, not Undefined.
        /// </summary>
        private OpMessageInstruction _instr;
        /// <summary>
        /// <para>
        /// Gets and sets the instruction that generated the message.
        /// </para>
        /// </summary>
        public OpMessageInstruction Instruction
        {
            get { return _instr; }
            internal set { _instr = value; }
        }

        /// <summary>
        /// Internal only, so subscribers outside this assembly can neither read nor set it.
        /// </summary>
        private bool _abort = false;
        /// <summary>
        /// <para>
        /// Gets and sets whether to abort the execution of the OpMessage or not.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// Default value = False
        /// </para>
        /// </remarks>
        internal bool Abort
        {
            get { return _abort; }
            set { _abort = value; }
        }

        /// <summary>
        /// Left unset, this field is 0, which is Normal, not Undefined.
        /// </summary>
        private OpMessageExecutionLevel _execLevel;
        /// <summary>
        /// <para>
        /// Gets and sets the execution level of the message.
        /// </para>
        /// </summary>
        public OpMessageExecutionLevel ExecutionLevel
        {
            get { return _execLevel; }
            internal set { _execLevel = value; }
        }

        private string _taskName;
        /// <summary>
        /// <para>
        /// Gets and sets the name of the task that generated the message.
        /// </para>
        /// </summary>
        public string TaskName
        {
            get { return _taskName; }
            internal set { _taskName = value; }
        }

        /// <summary>
        /// DateTime.MinValue until it is set.
        /// </summary>
        private DateTime _time;
        /// <summary>
        /// <para>
        /// Gets and sets the time when the message were generated.
        /// </para>
        /// </summary>
        public DateTime Time
        {
            get { return _time; }
            internal set { _time = value; }
        }

        // Opmessge specific
        private MessageBoxIcon _icon;
        /// <summary>
        /// <para>
        /// Gets and sets the type of icon that is defined for the message box.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// Default value = MessageBoxIcon.None
        /// </para>
        /// </remarks>
        public MessageBoxIcon Icon
        {
            // MessageBoxIcon.None is 0, which is why it is the default.
            get { return _icon; }
            internal set { _icon = value; }
        }

        private string _imagename;
        /// <summary>
        /// <para>
        /// Gets and sets the name of the icon that is defined for the message box.
        /// </para>
        /// </summary>
        public string ImageName
        {
            get { return _imagename; }
            internal set { _imagename = value; }
        }

        private string _header;
        /// <summary>
        /// <para>
        /// Gets and sets the header of the message box.
        /// </para>
        /// </summary>
        public string Header
        {
            get { return _header; }
            internal set { _header = value; }
        }

        private string _message;
        /// <summary>
        /// <para>
        /// Gets and sets the text message(s) of the message box.
        /// </para>
        /// </summary>
        public string Message
        {
            get { return _message; }
            internal set { _message = value; }
        }

        /// <summary>
        /// The getter returns the stored array itself, so a subscriber can change its elements even
        /// though the setter is internal. The six-button limit is not checked here.
        /// </summary>
        private string[] _buttonTexts;
        /// <summary>
        /// <para>
        /// Gets and sets the button text(s) of the message box.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// Maximum 6 buttons are allowed.
        /// </para>
        /// </remarks>
        public string[] ButtonTexts
        {
            get { return _buttonTexts; }
            internal set { _buttonTexts = value; }
        }

        private string[] _lvtexts;
        /// <summary>
        /// <para>
        /// Gets and sets the information in the listview.
        /// </para>
        /// </summary>
        public string[] ListViewTexts
        {
            get { return _lvtexts; }
            internal set { _lvtexts = value; }
        }
        private string[] _imageitems;
        /// <summary>
        /// <para>
        /// Gets and sets the icon(s) name in the listview.
        /// </para>
        /// </summary>
        public string[] ListViewImages
        {
            get { return _imageitems; }
            internal set { _imageitems = value; }
        }

        // Opwrite specific
        private string _text;
        /// <summary>
        /// <para>
        /// Gets and sets the text in the Write OpMessage (i.e. The text to be written).
        /// </para>
        /// </summary>
        public string Text
        {
            // One of only two properties, along with Result, that subscribers outside this
            // assembly can set.
            get { return _text; }
            set { _text = value; }
        }

        // Return specific value
        private int _result;
        /// <summary>
        /// <para>
        /// Gets and sets the result from the user (message box) or from pendant character count (write instruction).
        /// </para>
        /// </summary>
        public int Result
        {
            // Holds either the button chosen in a message box or the pendant character count for a
            // write instruction. Its meaning depends on Instruction.
            get { return _result; }
            set { _result = value; }
        }

        private object _callerRef;
        /// <summary>
        /// <para>
        /// Gets and sets the reference of the sender that generated the message.
        /// </para>
        /// </summary>
        public object CallerReference
        {
            // Set only inside this assembly; it is not passed as the handler's sender argument.
            get { return _callerRef; }
            internal set { _callerRef = value; }
        }
    }
}
