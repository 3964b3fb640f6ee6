/*
 * Gives names to the integer codes used for transfer actions, data types, connection and FTP
 * states, errors, receive results, scale models, key steps and self-service key layouts. Every
 * member is a public const, so C# copies its value into any code that uses it, and callers in
 * other assemblies must be rebuilt after a value changes. Values are unique only within a group.
 * The same number can appear in several groups, so the field that carries a code decides what it
 * means.
 */
namespace Define
{
    public class CCommon
    {
        public const int DF_ACTION_UPLOAD               = 2;
        public const int DF_ACTION_DOWNLOAD             = 3;
        public const int DF_ACTION_DELETE               = 4;
        public const int DF_ACTION_DELETEALL            = 5;

        /// <summary>
        /// FTP actions use a separate 31–33 range. The same numbers are also DF_STATE_CONNECT_FTP
        /// through DF_STATE_RETRYOVER_FTP, so an action code must never be compared against a state
        /// field.
        /// </summary>
        public const int DF_ACTION_FTP_PUT              = 31;
        public const int DF_ACTION_FTP_GET              = 32;
        public const int DF_ACTION_FTP_DELETE           = 33;

        public const int DF_DATA_VERSION_TYPE1          = 61;
        public const int DF_DATA_VERSION_TYPE2          = 62;

        /// <summary>
        /// PLU data codes do not follow version order (V04 is 218, V05 is 97). A code cannot be
        /// worked out from a version number or the reverse, so always use the named constant.
        /// </summary>
        public const int DF_DATA_PLU_V02                = 9;
        public const int DF_DATA_PLU_V04                = 218;
        public const int DF_DATA_PLU_V05                = 97;
        public const int DF_DATA_PLU_V06                = 98;


        /// <summary>
        /// Key data codes mostly come in consecutive PLU/function pairs, such as 77/78, 79/80,
        /// 81/82, 187/188, 171/172 and 167/168. The self-service 7200, design, product-number and
        /// universal design codes have no function partner here.
        /// </summary>
        public const int DF_DATA_KEY_STANDARD_PLU       = 77;
        public const int DF_DATA_KEY_STANDARD_FUNCTION  = 78;
        public const int DF_DATA_KEY_5200_STANDARD_PLU = 187;
        public const int DF_DATA_KEY_5200_STANDARD_FUNCTION = 188;
        public const int DF_DATA_KEY_POLE_PLU           = 79;
        public const int DF_DATA_KEY_POLE_FUNCTION      = 80;
        public const int DF_DATA_KEY_HANGING_PLU        = 81;
        public const int DF_DATA_KEY_HANGING_FUNCTION   = 82;
        public const int DF_DATA_KEY_DOUBLE_PLU         = 171;  // 쌍방향
        public const int DF_DATA_KEY_DOUBLE_FUNCTION    = 172;  // 쌍방향
        public const int DF_DATA_KEY_SELF_PLU_12_IXLATRO  = 167;  // 셀프서비스 IXLATRO 12인치
        public const int DF_DATA_KEY_SELF_FUNCTION_12_IXLATRO = 168;
        public const int DF_DATA_KEY_SELF_PLU_7200      = 169;  // 셀프서비스 7200
        public const int DF_DATA_KEY_SELF_DESIGN        = 179;  // 셀프서비스 설계판
        public const int DF_DATA_KEY_SELF_PRODUCTNO     = 181;  // 셀프서비스 품번
        public const int DF_DATA_KEY_U_DESIGN           = 185;  // 유니버셜 설계판

        public const int DF_DATA_SCROLLMSG_V03          = 203;
        public const int DF_DATA_SALEMSG                = 15;
        public const int DF_DATA_STORE                  = 26;
        public const int DF_DATA_SECURITY               = 29;
        public const int DF_DATA_DISC_V02               = 216;
        public const int DF_DATA_NUTRIFACT_V02          = 201;
        public const int DF_DATA_REPORT_PLU             = 45;
        public const int DF_DATA_REPORT_SCALE_V02       = 215;
        public const int DF_DATA_REPORT_CLERK_V02       = 211;
        public const int DF_DATA_REPORT_DEPT_V02        = 212;
        public const int DF_DATA_REPORT_GROUP_V02       = 213;
        public const int DF_DATA_REPORT_HOURLY_V02      = 214;
        public const int DF_DATA_REPORT_TAX             = 49;

        public const int DF_DATA_REPORT                 = 30;
        public const int DF_DATA_INGREDIENT             = 20;   // 원재료명
        public const int DF_DATA_SLAUGHTERHOUSE         = 87;   // 도축장
        public const int DF_DATA_LIVESTOCK_V06          = 186;  // 축산물 이력번호
        public const int DF_DATA_MEATGRADE              = 108;  // 축산물 육질등급
        public const int DF_DATA_ORIGIN                 = 16;   // 원산지

        // 통신 관련
        public const int DF_STATE_CONNECT               = 1;    // 연결됨
        /// <summary>
        /// Plain connection states are 1, 2, 8 and 20–23. Their FTP counterparts are 31–37, and no
        /// fixed offset links the two sets (1→31 but 8→33, 20→34), so each pair must be matched by
        /// name.
        /// </summary>
        public const int DF_STATE_DISCONNECT            = 2;    // 연결 종료됨
        public const int DF_STATE_RETRYOVER             = 8;    // 재시도 초과
        public const int DF_STATE_CONNERROR             = 20;   // 연결 에러
        public const int DF_STATE_SENDFAIL              = 21;   // 송신 실패
        public const int DF_STATE_RECEIVETIMEOVER       = 22;   // 수신 타임오버
        public const int DF_STATE_ALREADYCONNECTED      = 23;   // 이미 연결되어있다.

        // FTP 통신 관련
        public const int DF_STATE_CONNECT_FTP           = 31;   // FTP_연결됨
        public const int DF_STATE_DISCONNECT_FTP        = 32;   // FTP_연결 종료됨
        public const int DF_STATE_RETRYOVER_FTP         = 33;   // FTP_재시도 초과
        public const int DF_STATE_CONNERROR_FTP         = 34;   // FTP_연결 에러
        public const int DF_STATE_SENDFAIL_FTP          = 35;   // FTP_송신 실패
        public const int DF_STATE_RECEIVETIMEOVER_FTP   = 36;   // FTP_수신 타임오버
        public const int DF_STATE_ALREADYCONNECTED_FTP  = 37;   // FTP_이미 연결되어있다.

        // 에러
        public const int DF_ERROR_ENDOFDATA             = 99;   // 데이터 없음
        /// <summary>
        /// This error code is 16, the same value as DF_DATA_ORIGIN.
        /// </summary>
        public const int DF_ERROR_DELETEING             = 16;   // 삭제중

        // 리턴 코드
        public const int DF_RECV_SUCCESS                = 1001; // 정상 수신
        /// <summary>
        /// Each FTP receive result is its plain result plus 10: 1001 becomes 1011 and 1002 becomes
        /// 1012.
        /// </summary>
        public const int DF_RECV_FAIL                   = 1002; // 비정상 수신
        public const int DF_RECV_SUCCESS_FTP            = 1011; // 정상 수신
        public const int DF_RECV_FAIL_FTP               = 1012; // 비정상 수신

        /// <summary>
        /// Scale model codes equal the model number, except CL5000JR, which uses 5010.
        /// </summary>
        public const int DF_SCALE_CL5000                = 5000;     // 5000
        public const int DF_SCALE_CL5000JR              = 5010;     // 5000JR
        public const int DF_SCALE_CL5500                = 5500;     // 5500
        public const int DF_SCALE_CL5200                = 5200;     // 5200
        public const int DF_SCALE_CL7200                = 7200;     // 7200
        public const int DF_SCALE_CL7210                = 7210;     // 7210


        /// <summary>
        /// 65535 is the largest unsigned 16-bit value, far above every other key-related code here.
        /// </summary>
        public const int DF_KEY_FUNCTION_SPEEDKEY       = 65535;    // 빠른 등록

        // 키 Step의 종류
        public const int DF_KEY_STEP_PLU                = 1;
        /// <summary>
        /// Together with DF_KEY_STEP_PLU (1), the key step kinds run from 1 to 4 in the order PLU,
        /// function, product, design.
        /// </summary>
        public const int DF_KEY_STEP_FUNCTION           = 2;
        public const int DF_KEY_STEP_PRODUCT            = 3;
        public const int DF_KEY_STEP_DESIGN             = 4;

        // GetProductNoKeyvData 에서...
        public const int DF_SELFKEY_TYPE_7_4            = 1;        // 7버튼 4화면
        /// <summary>
        /// Each layout type from 1 to 3 adds one button and one screen to the one before: 7/4, then
        /// 8/5, then 9/6.
        /// </summary>
        public const int DF_SELFKEY_TYPE_8_5            = 2;        // 8버튼 5화면
        public const int DF_SELFKEY_TYPE_9_6            = 3;        // 9버튼 6화면
    }
}
