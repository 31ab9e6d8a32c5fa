/// <summary>
/// Holds one owned item's id and count with its resource entry; update reloads the entry only when
/// the resource id changes.
/// </summary>
public class ItemUnit
{
    public long id;
    public int count;
    public ResourceItem resource;

    public ItemUnit(long id, int resourceID, int count)
    {
        update(id, resourceID, count);
    }

    public void update(long id, int resourceID, int count)
    {
        this.id = id;

        if (resource == null || resource.id != resourceID)
            resource = ResourceManager.get().getItemByID(resourceID);

        this.count = count;
    }
}
