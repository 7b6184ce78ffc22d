/*
 * Holds the data and callbacks for one kind of progress message: a communication-method index or
 * string, a UI refresh, status text, or a list of tree-node names with an optional cleanup
 * callback. Each constructor calls init() first and then sets only the fields for its own message
 * kind. Every field it leaves alone stays null, or 0 for the index. The one non-null default is
 * the node-removal flag, which starts as true. A receiver has to check for null before it invokes
 * any delegate field.
 */
namespace BellaNia
{
    public class BRIBERIOUserState
    {
        #region data and functions to update comm. method index
        /// <summary>
        /// Set only by the constructor that takes an index callback. Every other instance leaves it
        /// at 0.
        /// </summary>
        public int nCommMethodIndex { get; set; }
        public delegate void UpdateCommunicationMethodIndexFunct(int nIndex);
        /// <summary>
        /// Null unless the index-callback constructor supplies it. Invoking it while null throws
        /// NullReferenceException.
        /// </summary>
        public UpdateCommunicationMethodIndexFunct UpdateCommunicationMethodIndex;
        #endregion

        #region data and functions to add comm. method string to the comm. method list box
        public delegate void AddCommunicationMethodToListFunct(string DOCommMethodStr);
        public AddCommunicationMethodToListFunct AddCommunicationMethodToList;
        /// <summary>
        /// Filled only by the two constructors that take a communication-method string. Otherwise
        /// it stays null.
        /// </summary>
        public string CommMethodStr;
        #endregion

        #region data and function to update UI
        public delegate void UpdateUIFunct(object obj);
        public UpdateUIFunct UpdateUIMethod;
        #endregion

        #region data to manipulate the status strip on the form
        private string StatusMsgStr;
        private string CurrentActivityMsgStr;

        public string currentActivityMsgStr
        {
            get { return CurrentActivityMsgStr; }
            set { CurrentActivityMsgStr = value; }
        }

        public string statusMsgStr
        {
            get { return StatusMsgStr; }
            set { StatusMsgStr = value; }
        }
        #endregion

        #region data and function to remove a tree node after it has been created.
        //  a) to be able to send a list of tree node names if we want to ensure the tree nodes we created
        // are removed in case something goes wrong when refreshing our list, we need a way for the child job thread
        // to communicate back to the parent job thread.
        private System.Collections.Generic.List<string> NamesOfDependendTreeNodes;
        /// <summary>
        /// The constructors store a copy of the caller's list, so later edits to the caller's list
        /// do not show up here. The setter, however, keeps whatever reference it is given.
        /// </summary>
        public System.Collections.Generic.List<string> namesOfDependendTreeNodes
        {
            get { return NamesOfDependendTreeNodes; }
            set { NamesOfDependendTreeNodes = value; }
        }

        //  b) In addition to a list of nodes, to be able to remove a  node that doesn't exist in our listing.
        private CleanUpFunct CleanupFunct;
        /// <summary>
        /// Non-null only when the constructor that takes both a list and a cleanup callback
        /// supplies it.
        /// </summary>
        public CleanUpFunct CleanupFunction
        {
            get { return CleanupFunct; }
            set { CleanupFunct = value; }
        }
        public delegate void CleanUpFunct();

        private bool RemoveNodeNotInDependList;
        /// <summary>
        /// Starts as true from init(). The list-plus-cleanup constructor forces it to false, and
        /// the two constructors that take bRemoveNodes overwrite it.
        /// </summary>
        public bool bRemoveNodeNotInDependList
        {
            get { return RemoveNodeNotInDependList; }
            set { RemoveNodeNotInDependList = value; }

        }
        #endregion

        /// <summary>
        /// Every constructor runs this before its own assignments. Values set afterwards, such as
        /// bRemoveNodes, therefore override these defaults. It does not touch the index, the index
        /// callback, the list callback or CommMethodStr, so those keep the language defaults.
        /// </summary>
        private void init()
        {
            StatusMsgStr = null;
            NamesOfDependendTreeNodes = null;
            CleanupFunction = null;
            UpdateUIMethod = null;
            CurrentActivityMsgStr = null;
            RemoveNodeNotInDependList = true;
        }

        public BRIBERIOUserState()
        {
            init();
        }

        public BRIBERIOUserState(AddCommunicationMethodToListFunct lpFunct, string CommMethodStr)
        {
            init();
            AddCommunicationMethodToList = lpFunct;
            this.CommMethodStr = CommMethodStr;
        }

        public BRIBERIOUserState(string CommMethodStr, int n1, int n2)
        {
            init();
            this.CommMethodStr = CommMethodStr;
        }

        public BRIBERIOUserState(UpdateCommunicationMethodIndexFunct UpdateCommuncationIndex, int nIndex)
        {
            init();
            UpdateCommunicationMethodIndex = UpdateCommuncationIndex;
            nCommMethodIndex = nIndex;
        }

        public BRIBERIOUserState(UpdateUIFunct UpdateUI)
        {
            init();
            UpdateUIMethod = UpdateUI;
        }

        public BRIBERIOUserState(string StatusStr)
        {
            init();
            StatusMsgStr = StatusStr;
        }

        public BRIBERIOUserState(string StatusStr, string CurrActivityMsg)
        {
            init();
            StatusMsgStr = StatusStr;
            currentActivityMsgStr = CurrActivityMsg;
        }

        public BRIBERIOUserState(System.Collections.Generic.List<string> ListOfNodeTreeNames)
        {
            init();
            // Copying through the List constructor throws ArgumentNullException when the passed
            // list is null.
            NamesOfDependendTreeNodes = new System.Collections.Generic.List<string>(ListOfNodeTreeNames);
        }

        public BRIBERIOUserState(System.Collections.Generic.List<string> ListOfNodeTreeNames, bool bRemoveNodes)
        {
            init();
            NamesOfDependendTreeNodes = new System.Collections.Generic.List<string>(ListOfNodeTreeNames);
            RemoveNodeNotInDependList = bRemoveNodes;
        }

        public BRIBERIOUserState(System.Collections.Generic.List<string> ListOfNodeTreeNames, UpdateUIFunct UpdateUI, bool bRemoveNodes)
        {
            init();
            NamesOfDependendTreeNodes = new System.Collections.Generic.List<string>(ListOfNodeTreeNames);
            UpdateUIMethod = UpdateUI;
            RemoveNodeNotInDependList = bRemoveNodes;
        }


        public BRIBERIOUserState(System.Collections.Generic.List<string> ListOfNodeTreeNames, CleanUpFunct cleanupfunct)
        {
            init();
            NamesOfDependendTreeNodes = new System.Collections.Generic.List<string>(ListOfNodeTreeNames);
            CleanupFunction = cleanupfunct;
            // A cleanup callback always pairs with false here, overriding the default of true from
            // init().
            RemoveNodeNotInDependList = false;
        }


        public BRIBERIOUserState(string StatusStr, System.Collections.Generic.List<string> ListOfNames)
        {
            init();
            StatusMsgStr = StatusStr;
            // The removal flag is not passed here, so it keeps the default of true from init().
            NamesOfDependendTreeNodes = new System.Collections.Generic.List<string>(ListOfNames);
        }
    }
}
