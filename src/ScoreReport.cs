/// <summary>
/// One score report waiting in ReignSocialGaming's queue.
/// </summary>
public class ScoreReport
{
	public string ID;
	public int Score;

	public ScoreReport(string pID, int pScore)
	{
		ID = pID;
		Score = pScore;
	}
}
