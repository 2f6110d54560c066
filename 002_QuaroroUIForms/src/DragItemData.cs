using System.Collections;

namespace DragAndDropListView
{
    /// <summary>
    /// What a drag out of a Quaroro.UI.DragAndDropListView carries: the dragged ListViewItems, in
    /// list order. It is stored in the drag's data under its type name.
    /// </summary>
    public class DragItemData
    {
        private ArrayList _dragItems = new ArrayList();

        public ArrayList DragItems
        {
            get { return _dragItems; }
        }
    }
}
