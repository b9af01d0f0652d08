namespace GTDLog2
{
	/// <summary>
	/// 중요도. UMatrix의 사분면 blv1 ~ blv4가 1 ~ 4를 씁니다.
	/// </summary>
	public enum PriorityLevel { PriorityA = 1, PriorityB = 2, PriorityC = 3, PriorityD = 4 }
}
