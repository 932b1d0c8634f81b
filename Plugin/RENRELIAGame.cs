/*
 * Wraps a native game number and declares the callback that delivers a loaded game list.
 */
using System.Collections.Generic;

public class RENRELIAGame {
	private int gameNum;

	public RENRELIAGame(int gameNum) {
		this.gameNum = gameNum;
	}

	public interface RENRELIALoadGamesCB {
		void OnGamesLoad(List<RENRELIAGame> games, RENRELIAResult result);
	}
}
