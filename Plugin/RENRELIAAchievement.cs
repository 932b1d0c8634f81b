/*
 * Wraps a number that names an achievement object in the native layer, and declares the callbacks
 * that deliver achievement lists, score and count totals, and report results.
 */
using System.Collections.Generic;

public class RENRELIAAchievement {
	private int achievementNum;

	public RENRELIAAchievement(int achievementNum) {
		this.achievementNum = achievementNum;
	}

	public interface RENRELIALoadAchievementsCB {
		void OnAchievementsLoad(List<RENRELIAAchievement> achievements, int totalScore, int totalCount, int achievedScore, int achievedCount, RENRELIAResult result);
	}

	public interface RENRELIALoadAchievedInfoCB {
		void OnAchievedInfoLoad(int totalAchievedScore, int totalAchievedCount, RENRELIAResult result);
	}

	public interface RENRELIAReportAchievementCB {
		void OnAchievementReport(RENRELIAResult result);
	}
}
