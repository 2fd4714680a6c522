/*
 * Holds fixed config keys and the Korean display texts used by the startup states. Callers index
 * the text arrays by position, so entries must keep their order. For example, CheckResState uses
 * LoadingWords[4], the script and file-list states use [5], FirstEnterState uses [7] and
 * CompareFileListState uses [8] and [9].
 */
using UnityEngine;
using SLua;


namespace WelreNor
{
    [DoNotToLua]
    public static class GameConstant
    {
        public static readonly string GameModeKey = "GameMode";
        public static readonly string GameModeDev = "dev";
        /// <summary>
        /// Client-config key under which the channel ID is stored; GetServerInfoState writes it,
        /// and both it and CheckResState read it as the "channel" request parameter.
        /// </summary>
        public static readonly string DitchIDKey = "DitchID";

        /// <summary>
        /// Entry 6 takes two numbers and entry 9 takes one, each formatted with N2 as megabytes;
        /// the string.Format calls must supply matching arguments.
        /// </summary>
        public static readonly string[] LoadingWords = new string[] { "리소스 다운로드중...", "서버정보 불러오는중...", "알림", "연결 실패, 네트워크를 확인해주세요.",
            "리소스정보 불러오는중...", "업데이트 검사중...",
            "업데이트중... {0:N2}M/{1:N2}M", "게임 최적화중입니다. 잠시만기다려주세요...", "업데이트 검사중...", "{0:N2}M의 파일을 다운로드해야합니다. wifi환경에서 다운로드하시길 추천드립니다. 파일을 다운로드하겠습니까?", "게임설정 불러오는중..."};

        /// <summary>
        /// Parallel to LoadingWords with the same eleven positions; CompareFileListState picks
        /// entry 9 from this array when server config shenhe is "1" in District 2.
        /// </summary>
        public static readonly string[] ShenHeLoadingWords = new string[] { "게임 입장...", "서버정보 불러오는중...", "알림", "연결 실패, 네트워크를 확인해주세요.",
            "게임 입장...", "게임 입장...",
            "업데이트중... {0:N2}M/{1:N2}M", "게임 입장...", "게임 입장...", "업데이트 용량:{0:N2}M", "게임 입장..."};

        public static readonly string[] GameWords = new string[] { "알림", "게임에서 나가시겠습니까?", "확인", "취소" };

        public static readonly string[] LoadingTipsWords = new string[]{
            "매일 출석하면 많은 보상을 획득할 수 있습니다!",
            "장비교체시 새로운 장비로 속성이 전승됩니다",
            "무분별한 학살은 게임플레이에 지장이 될 수 있습니다.",
            "문파보스 처치로 전설 및 신화장비를 획득할 수 있습니다.",
            "전설 1성이상 장비를 장착해야만 제작할 수 있습니다.",
            "용사훈장은 자동사냥시 레벨 100이상의 몬스터를 처치하면 얻을 수 있습니다.",
            "상점에 새로운 장비가 나왔습니다~!",
            "보스 처치시 영호과 함께하면 경험치를 획득할 수 있습니다.",
            "2번 환생 후 레벨업시 속성포인트를 6개씩 획득할 수 있습니다.",
            "임무, 던전, 자동사냥, 보스처치 등, 다양한 컨텐츠가 있습니다.",
            "파티 보물시련으로 점수를 획득할 수 있습니다.",
            "세트장비를 제작하면 캐릭터의 공격력을 높일 수 있습니다.",
            "문파 생성 또는 자신이 속한 문파를 발전시켜 보상을 획득해보세요~!",
            "부부의 연이 깊을수록 추가속성이 많아집니다.",
            "PVP지역에서는 유저를 처치해도 처벌을 받지 않습니다.",
            "이벤트시간표로 이벤트시간을 확인해보세요~!",
            "감옥안에서도 자동사냥을 할 수 있습니다.",
            "VIP달성시 전송기능을 무료로 사용할 수 있습니다.",
            "스킬을 합리적으로 분배해 사용하면 전투에 도움이 많이 됩니다.",
            "경험물약과 행운물약은 휴식사냥할때도 적용됩니다.",
            "룬의탑 층수가 높아질수록, 더 많은 룬의유형을 해제할 수 있습니다.",
            "운명시련에서 황금보스를 구매하면 운명의 드랍확률을 높일 수 있습니다.",
            "자신보다 레벨이 낮은 몬스터를 처치하면 획득하는 경험치가 줄어듭니다."
        };
    }
}
