/*
 * Groups menu items into an observable list that also carries a display title.
 */
using System.Collections.ObjectModel;

namespace Garnebex.Model
{
    public class MenuPageGroup : ObservableCollection<MenuPageItem>
    {
        public string GroupTitle { get; set; }
    }
}
