// The start: hands this assembly's pages to the web host stand-in and runs it.
GeneXus.Http.Server.GxWebHost.Run( args, typeof(Program).Assembly);

public partial class Program
{
}
