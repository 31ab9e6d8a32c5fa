/// <summary>
/// Shop cell behaviour: bind to a cell, refresh, and react to its button click.
/// </summary>
public interface IBehaviour
{
    void Initialize(ShopCellBase shopCell);
    void Refresh();
    void OnClickButton();
}
