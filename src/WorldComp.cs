/// <summary>
/// Quest progress of one stage (region, stage): all / completed counts from the quest stage reply.
/// </summary>
public class WorldComp
{
	public string world;
	public string stage;
	public string nm;
	public string all;
	public string comp;
	// "Y" when every quest of the stage is done
	public string comp_YN;
	public string m_RewardEnable;
}
