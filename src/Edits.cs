using System.Collections.ObjectModel;

namespace EvveRen
{
    //base collection of edits
    public class Edits : ObservableCollection<Edit>
    {
        //methods defined inside of the collection wouldn't trigger updates
        //so we have to create these methods in the Review class

        public Edits() : base()
        {

        }

    }
}
