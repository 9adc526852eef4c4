/// <summary>
/// Holds compile-time string constants that name achievement and leaderboard identifiers, so other
/// code can refer to each one through a field instead of repeating the literal. Achievement and
/// leaderboard entries are interleaved rather than grouped, so searching by the achievement_ or
/// leaderboard_ prefix is the easiest way to find one. Because each field is const, its value is
/// copied into any assembly that reads it at compile time, so changing a value means rebuilding
/// those callers too. The class is static and has no state or methods, and nothing in it checks
/// that the values are distinct.
/// </summary>
public static class GPGSIDs
{
	public const string achievement_level_4_unlocked = "ACHIEVEMENT_LEVEL_4_UNLOCKED_ID";
	public const string achievement_level_blue_passed = "ACHIEVEMENT_LEVEL_BLUE_PASSED_ID";
	public const string leaderboard_4_science = "LEADERBOARD_4_SCIENCE_ID";
	public const string leaderboard_level_1 = "LEADERBOARD_LEVEL_1_ID";
	public const string achievement_level_5_unlocked = "ACHIEVEMENT_LEVEL_5_UNLOCKED_ID";
	public const string leaderboard_level_3 = "LEADERBOARD_LEVEL_3_ID";
	public const string leaderboard_level_4 = "LEADERBOARD_LEVEL_4_ID";
	public const string achievement_level_glass_unlocked = "ACHIEVEMENT_LEVEL_GLASS_UNLOCKED_ID";
	public const string leaderboard_1_blue = "LEADERBOARD_1_BLUE_ID";
	public const string achievement_level_science_unlocked = "ACHIEVEMENT_LEVEL_SCIENCE_UNLOCKED_ID";
	public const string achievement_level_birthday_passed = "ACHIEVEMENT_LEVEL_BIRTHDAY_PASSED_ID";
	public const string leaderboard_2_gold = "LEADERBOARD_2_GOLD_ID";
	public const string leaderboard_level_2 = "LEADERBOARD_LEVEL_2_ID";
	public const string achievement_you_escaped_from_the_island = "ACHIEVEMENT_YOU_ESCAPED_FROM_THE_ISLAND_ID";
	public const string leaderboard_level_5 = "LEADERBOARD_LEVEL_5_ID";
	public const string achievement_you_finished_all_new_levels = "ACHIEVEMENT_YOU_FINISHED_ALL_NEW_LEVELS_ID";
	public const string achievement_level_mazecraft_passed = "ACHIEVEMENT_LEVEL_MAZECRAFT_PASSED_ID";
	public const string achievement_level_2_unlocked = "ACHIEVEMENT_LEVEL_2_UNLOCKED_ID";
	public const string leaderboard_3_glass = "LEADERBOARD_3_GLASS_ID";
	public const string leaderboard_birthday_level = "LEADERBOARD_BIRTHDAY_LEVEL_ID";
	public const string leaderboard_5_cosmo = "LEADERBOARD_5_COSMO_ID";
	public const string leaderboard_mazecraft_level = "LEADERBOARD_MAZECRAFT_LEVEL_ID";
	public const string achievement_level_3_unlocked = "ACHIEVEMENT_LEVEL_3_UNLOCKED_ID";
	public const string achievement_level_1_passed = "ACHIEVEMENT_LEVEL_1_PASSED_ID";
	public const string achievement_level_cosmo_unlocked = "ACHIEVEMENT_LEVEL_COSMO_UNLOCKED_ID";
	public const string achievement_level_gold_unlocked = "ACHIEVEMENT_LEVEL_GOLD_UNLOCKED_ID";
}
