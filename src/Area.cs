/// <summary>
/// Where a shot ended: in the net, in the keeper's hands, off target, or not taken before the turn
/// ran out.
/// </summary>
public enum Area
{
	Goal,
	Saved,
	Out,
	TimeOut
}
