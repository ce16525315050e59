/// <summary>
/// Holds a clan's war standing: rank, tie flag, score, and a too-early-to-tell flag.
/// </summary>
public class ClanWarPosition
{
	public int Position;
	public bool Tied;
	public int Score;
	public bool TooEarlyToTell;

	public ClanWarPosition(int position, bool tied, int score, bool tooEarlyToTell)
	{
		Position = position;
		Tied = tied;
		Score = score;
		TooEarlyToTell = tooEarlyToTell;
	}
}
