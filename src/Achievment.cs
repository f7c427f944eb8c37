/*
 * Serializable record of one achievement: collected flag, current progress and target goal.
 */
using System;

[Serializable]
public struct Achievment
{
	public bool gathered;
    public int currentProgress;
    public int goal;
}
