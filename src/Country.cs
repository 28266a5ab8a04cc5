/// <summary>
/// A team whose name is the suffix of its uniform texture (Resources "Uniform/UniformFootball_" +
/// name), as GoalKeeper2.setUniform loads it. No team is picked anywhere yet.
/// </summary>
public enum Country
{
}
