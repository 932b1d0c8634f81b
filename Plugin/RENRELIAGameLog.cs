/*
 * Wraps a native game-log number and declares the callback that delivers loaded game logs.
 */
using System.Collections.Generic;

public class RENRELIAGameLog {
	private int gameLogNum;

	public RENRELIAGameLog(int gameLogNum) {
		this.gameLogNum = gameLogNum;
	}

	public interface RENRELIALoadGameLogsCB {
		void OnGameLogsLoad(List<RENRELIAGameLog> gameLogs, RENRELIAResult result);
	}
}
