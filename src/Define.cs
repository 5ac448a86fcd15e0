/// <summary>
/// Boss skill kinds, numbered as AbstractBossSkill's CONST_ ids that reach setBossSkillState.
/// </summary>
public class Define {
	public enum BOSSKIND {
		G_MAHJONG_0ver_RAP = 1,
		WOLF_SUMMONS = 2,
		EARTH_QUAKE = 3,
		FIRE_ATTACK = 4,
		KRAKEN_ATTACK = 5,
		PHANTOM_SUMMONS = 6,
		BAT_SUMMONS = 7,
		DRAIN_LIFE = 8,
		SMOKE_SUMMONS = 9,
		VAMPIRE_SUMMONS = 10,
		DARK_ARMY_SUMMONS = 11,
		BOSS_SUMMONS = 12,
		BLACK_ARMY_SUMMONS = 13,
		CHANGE_LAYOUT = 14,
		GOBLINE_SUMMONS = 15
	}
}
