/// <summary>
/// Shop data slot whose ClearData reset does nothing.
/// </summary>
public class ShopData : IGameData {

	public void ClearData()
	{
		
	}
}
