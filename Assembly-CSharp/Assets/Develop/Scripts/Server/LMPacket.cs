public class LMPacketResult
{
    public const int SUCCESS                    = 0;

    // 버젼 체크 에러
    public const int NOT_SUPPORTED_VERSION      = -8;

    // 단말기가 서비스에 등록되지 않는 경우 : 회원가입 시에 등록해야 함.
    public const int UNREGISTERED_DEVICE_LADDERID        = -291;

    // 패치 버젼
    public const int NOT_SUPPORTED_PATCH        = -338;

	public static bool isSuccess(int x)
	{
		// Any non-negative code counts as success; every listed error is negative.
		return x >= 0;
	}
}
