/// <summary>
/// Text sharing contract, with overloads taking a message alone or a subject and message.
/// </summary>
public interface ITorviNexShare
{
	void ShareText(string message);

	void ShareText(string subject, string message);
}
