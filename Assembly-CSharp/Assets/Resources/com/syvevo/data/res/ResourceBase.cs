/// <summary>
/// Common base that gives each resource its numeric id and a name.
/// </summary>
public class ResourceBase
{
	public int id;
	public string name;

	public ResourceBase(int id)
	{
		this.id = id;
	}
}
