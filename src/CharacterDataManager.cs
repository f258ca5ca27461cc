using System.Collections.Generic;

/// <summary>
/// The player's heroes. A new player has the three heroes of the starting party, at level 1.
/// </summary>
[System.Serializable]
public class CharacterData
{
	public List<Character> heroes = new List<Character>
	{
		new Character { name = "Buddy", hp = 40, attack = 4, superValue = 6f, super = "RocketSwarm" },
		new Character { name = "Chloe", hp = 35, attack = 5, superValue = 12.5f, super = "NegatronBomb" },
		new Character { name = "Sparky", hp = 30, attack = 3, superValue = 20f, super = "Panic" }
	};
}

public class CharacterDataManager : CloudDataManager<CharacterDataManager, CharacterData>
{
	public void LoadEntityData()
	{
		LoadFromCloud();
	}

	public List<Character> GetHeroes()
	{
		return data.heroes;
	}
}
