/// <summary>
/// Declares only a private constant header size of 2 bytes.
/// </summary>
public class tcp_packer
{
	const int HEADER_SIZE = 2;
}
