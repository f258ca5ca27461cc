using System.Collections.Generic;

/// <summary>
/// The active party: three hero names, by slot.
/// </summary>
[System.Serializable]
public class PartyData
{
	public List<string> party0 = new List<string> { "Buddy", "Chloe", "Sparky" };
}

public class PartyDataManager : CloudDataManager<PartyDataManager, PartyData>
{
	public void LoadPartyData()
	{
		LoadFromCloud();
	}

	/// <summary>
	/// A copy: changes are kept once it is handed to SaveNewParty.
	/// </summary>
	public PartyData GetActivePartyData()
	{
		return data;
	}

	public void SaveNewParty(PartyData partyData)
	{
		Save(partyData);
	}
}
