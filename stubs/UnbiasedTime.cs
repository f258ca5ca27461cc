// Stand-in for the UnbiasedTime asset, which guards the clock against changes made by the player:
// here Now() is the device clock.
using System;

public class UnbiasedTime
{
	static readonly UnbiasedTime instance = new UnbiasedTime();
	public static UnbiasedTime Instance { get { return instance; } }

	public DateTime Now()
	{
		return DateTime.Now;
	}
}
