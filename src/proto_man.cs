/// <summary>
/// A message holds stype, ctype and body bytes; proto_man's header is 8 bytes.
/// </summary>
public class cmd_msg
{
	public int stype;
	public int ctype;
	public byte[] body;
}

public class proto_man 
{
	const int HEADER_SIZE = 8;
}
