/// <summary>
/// The player's tech, loot, artifacts and daily tasks. Nothing in this part reads them, so their
/// data holds no field yet; each is still kept and resolved from the cloud like the others.
/// </summary>
[System.Serializable]
public class TechData
{
}

[System.Serializable]
public class LootData
{
}

[System.Serializable]
public class ArtifactData
{
}

[System.Serializable]
public class DailyTaskData
{
}

public class TechDataManager : CloudDataManager<TechDataManager, TechData>
{
	public void LoadTechData()
	{
		LoadFromCloud();
	}
}

public class LootDataManager : CloudDataManager<LootDataManager, LootData>
{
	public void LoadLootData()
	{
		LoadFromCloud();
	}
}

public class ArtifactDataManager : CloudDataManager<ArtifactDataManager, ArtifactData>
{
	public void LoadArtifactData()
	{
		LoadFromCloud();
	}
}

public class DailyTaskManager : CloudDataManager<DailyTaskManager, DailyTaskData>
{
	public void LoadDailyTaskData()
	{
		LoadFromCloud();
	}
}
