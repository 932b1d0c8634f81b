/// <summary>
/// Declares the callback that gets a web request's response text along with its result.
/// </summary>
public class RENRELIAWebClient {
	public interface RENRELIAWebClientCB {
		void OnResult(string response, RENRELIAResult result);
	}
}
