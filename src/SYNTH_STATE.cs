/// <summary>
/// Start values of SharedObject2.synthState (an int): synthesis states run from 0, transfer
/// states from 100.
/// </summary>
public static class SYNTH_STATE
{
	public const int NONE = 0;
	public const int TRANS_STATE = 100;
}
