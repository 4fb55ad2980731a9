/*
 * Pairs feat data with a flag saying whether it can be chosen, and keeps these items in a
 * BindingList so bound views are notified when items are added or removed.
 */
using System.ComponentModel;
namespace CharGen;

public class FeatListItem
{
    private FeatData featData;

    private bool _canChose;

    public FeatData feat
    {
        get { return featData; }
        set { featData = value; }
    }

    public bool canChose
    {
        get { return _canChose; }
        set { _canChose = value; }
    }

    /// <summary>
    /// featData stays null until feat is set, since this constructor assigns nothing.
    /// </summary>
    public FeatListItem()
    {
    }

    public string name => featData.GetName();

    public override string ToString()
    {
        return featData.GetName();
    }

}

public class FeatCollection : BindingList<FeatListItem>
{
    public FeatCollection() : base()
    {
    }
}
