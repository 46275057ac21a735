using System.Collections.Generic;

namespace LorriFen.Core.UltimateHelper
{
    #region class ListHelper
    /// <summary>
    /// This class helps with lists.
    /// </summary>
    public class ListHelper
    {
        #region Methods

            #region HasOneOrMoreItems<T>(IList<T> list)
            /// <summary>
            /// This method returns true if the list exists and has one or more items.
            /// </summary>
            public static bool HasOneOrMoreItems<T>(IList<T> list)
            {
                // initial value
                bool hasOneOrMoreItems = ((list != null) && (list.Count > 0));

                // return value
                return hasOneOrMoreItems;
            }
            #endregion

        #endregion
    }
    #endregion
}
