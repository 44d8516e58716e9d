/*
 * Declares the integer-valued enumerations that travel inside protobuf messages. They cover error
 * codes for login, incentive, merchant, order and coupon operations, plus language, reward, order,
 * jackpot, match, letter and betting-rule kinds. Each enum carries protobuf-net's ProtoContract,
 * and every member carries a ProtoEnum whose Name repeats the member name and whose Value repeats
 * the member's constant, so the integer sent on the wire equals the C# constant. The types hold no
 * state or logic; other code assigns and compares them. The error-code enums use separate numeric
 * ranges, so no two of them share a nonzero number.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    /// <summary>
    /// Outcomes of account operations, with None (0) for success and failures numbered 100xxx. The
    /// hundreds digit groups the codes: 1001xx for user-name, password, token and profile actions,
    /// 1002xx for phone numbers, 1003xx for OAuth data and 1004xx for referral and binding. A new
    /// code goes in its group's next free slot, e.g. 100118 after 100117. Existing numbers must
    /// keep their values, because peers decode the integer rather than the name.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "LoginErrorCode")]
    public enum LoginErrorCode
    {
         
        /// <summary>
        /// Zero is the C# default for the enum, so default(LoginErrorCode), or a field of this type
        /// never assigned, reads as no error.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "None", Value = 0)]
        None = 0,
        /// <summary>
        /// Protobuf writes enum values as varints. 100101 is above 16383 but below 2097151, so
        /// every nonzero code in this enum takes three bytes on the wire, while None takes one.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "InvalidUserName", Value = 100101)]
        InvalidUserName = 100101,
        [ProtoBuf.ProtoEnum(Name = "UserNameAlreadyExists", Value = 100102)]
        UserNameAlreadyExists = 100102,
        [ProtoBuf.ProtoEnum(Name = "RegisterVisitorFailed", Value = 100103)]
        RegisterVisitorFailed = 100103,
        [ProtoBuf.ProtoEnum(Name = "RegisterUserFailed", Value = 100104)]
        RegisterUserFailed = 100104,
        [ProtoBuf.ProtoEnum(Name = "InvalidPassword", Value = 100105)]
        InvalidPassword = 100105,
        [ProtoBuf.ProtoEnum(Name = "LoginUserFailed", Value = 100106)]
        LoginUserFailed = 100106,
        [ProtoBuf.ProtoEnum(Name = "ChangeUserNickNameFailed", Value = 100107)]
        ChangeUserNickNameFailed = 100107,
        [ProtoBuf.ProtoEnum(Name = "ChangeUserPasswordByOldPasswordFailed", Value = 100108)]
        ChangeUserPasswordByOldPasswordFailed = 100108,
        [ProtoBuf.ProtoEnum(Name = "ChangeUserAvatarFailed", Value = 100109)]
        ChangeUserAvatarFailed = 100109,
        [ProtoBuf.ProtoEnum(Name = "InvalidAvatar", Value = 100110)]
        InvalidAvatar = 100110,
        [ProtoBuf.ProtoEnum(Name = "InvalidNickName", Value = 100111)]
        InvalidNickName = 100111,
        [ProtoBuf.ProtoEnum(Name = "InvalidAccessToken", Value = 100112)]
        InvalidAccessToken = 100112,
        [ProtoBuf.ProtoEnum(Name = "InvalidRefreshToken", Value = 100113)]
        InvalidRefreshToken = 100113,
        [ProtoBuf.ProtoEnum(Name = "InvalidAuthorizedTime", Value = 100114)]
        InvalidAuthorizedTime = 100114,
        [ProtoBuf.ProtoEnum(Name = "InvalidUserNameOrPassword", Value = 100115)]
        InvalidUserNameOrPassword = 100115,
        /// <summary>
        /// 100116 and 100117 are separate values, not aliases, so a switch that should treat both
        /// alike has to list both.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "UserNameLoggedInOtherwhere", Value = 100116)]
        UserNameLoggedInOtherwhere = 100116,
        [ProtoBuf.ProtoEnum(Name = "UserNameAlreadyLoggedInSomewhere", Value = 100117)]
        UserNameAlreadyLoggedInSomewhere = 100117,

        /// <summary>
        /// The phone-number group starts at 100201 and runs without gaps to 100210. Its last two
        /// members correspond to 100116 and 100117 in the user-name group.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "InvalidPhoneNumber", Value = 100201)]
        InvalidPhoneNumber = 100201,        
        [ProtoBuf.ProtoEnum(Name = "PhoneNumberAlreadyExists", Value = 100202)]
        PhoneNumberAlreadyExists = 100202,
        [ProtoBuf.ProtoEnum(Name = "VerifyPhoneNumberSecurityTokenFailed", Value = 100203)]
        VerifyPhoneNumberSecurityTokenFailed = 100203,
        [ProtoBuf.ProtoEnum(Name = "RegisterPhoneNumberFailed", Value = 100204)]
        RegisterPhoneNumberFailed = 100204,
        [ProtoBuf.ProtoEnum(Name = "LoginUserPhoneNumberFailed", Value = 100205)]
        LoginUserPhoneNumberFailed = 100205,
        [ProtoBuf.ProtoEnum(Name = "ChangePhoneNumberFailed", Value = 100206)]
        ChangePhoneNumberFailed = 100206,
        [ProtoBuf.ProtoEnum(Name = "ChangeUserPasswordBySecurityTokenFailed", Value = 100207)]
        ChangeUserPasswordBySecurityTokenFailed = 100207,
        [ProtoBuf.ProtoEnum(Name = "UpgradeUserTypeByPhoneNumberFailed", Value = 100208)]
        UpgradeUserTypeByPhoneNumberFailed = 100208,
        [ProtoBuf.ProtoEnum(Name = "PhoneNumberLoggedInOtherwhere", Value = 100209)]
        PhoneNumberLoggedInOtherwhere = 100209,
        [ProtoBuf.ProtoEnum(Name = "PhoneNumberAlreadyLoggedInSomewhere", Value = 100210)]
        PhoneNumberAlreadyLoggedInSomewhere = 100210,
        /// <summary>
        /// The OAuth group uses 100301 through 100308 without gaps.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "InvalidOAuthOpenId", Value = 100301)]
        InvalidOAuthOpenId = 100301,
        [ProtoBuf.ProtoEnum(Name = "InvalidOAuthAccessToken", Value = 100302)]
        InvalidOAuthAccessToken = 100302,
        [ProtoBuf.ProtoEnum(Name = "InvalidOAuthRefreshToken", Value = 100303)]
        InvalidOAuthRefreshToken = 100303,
        [ProtoBuf.ProtoEnum(Name = "InvalidOAuthNickName", Value = 100304)]
        InvalidOAuthNickName = 100304,
        [ProtoBuf.ProtoEnum(Name = "InvalidOAuthAvatarUrl", Value = 100305)]
        InvalidOAuthAvatarUrl = 100305,
        [ProtoBuf.ProtoEnum(Name = "InvalidOAuthUserSource", Value = 100306)]
        InvalidOAuthUserSource = 100306,
        [ProtoBuf.ProtoEnum(Name = "RegisterOAuthUserFailed", Value = 100307)]
        RegisterOAuthUserFailed = 100307,
        [ProtoBuf.ProtoEnum(Name = "InvalidOAuthAuthorizationCode", Value = 100308)]
        InvalidOAuthAuthorizationCode = 100308,

        /// <summary>
        /// The referral and binding group starts at 100401.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "ParentClientNotExists", Value = 100401)]
        ParentClientNotExists = 100401,//推广链接中客户信息不存在
        [ProtoBuf.ProtoEnum(Name = "NickNameAlreadyExists", Value = 100402)]
        NickNameAlreadyExists = 100402,//推广链接中昵称已存在
        /// <summary>
        /// The spelling UserOAthAlreadyExists appears in both the member and its ProtoEnum Name.
        /// Renaming either changes the name that appears in a generated schema, while the wire
        /// number 100403 stays the same.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "UserOAthAlreadyExists", Value = 100403)]
        UserOAthAlreadyExists = 100403,
        [ProtoBuf.ProtoEnum(Name = "UserBindingFailed", Value = 100404)]
        UserBindingFailed = 100404,
    }

    /// <summary>
    /// Language and region choices, named in culture-name form with an underscore in place of the
    /// hyphen, e.g. de_DE for de-DE. Values 1 to 20 run without gaps and are not in alphabetical
    /// order, so a new language takes 21 rather than being sorted in. Language_Unknown is 0 and
    /// therefore the default, so a language field never assigned reads as unknown, not as any real
    /// language.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "LanguageType")]
    public enum LanguageType
    {
        [ProtoBuf.ProtoEnum(Name = "Language_Unknown", Value = 0)]
        Language_Unknown = 0,
        [ProtoBuf.ProtoEnum(Name = "de_DE", Value = 1)]
        de_DE = 1,
        [ProtoBuf.ProtoEnum(Name = "en_US", Value = 2)]
        en_US = 2,
        [ProtoBuf.ProtoEnum(Name = "es_ES", Value = 3)]
        es_ES = 3,
        [ProtoBuf.ProtoEnum(Name = "fr_FR", Value = 4)]
        fr_FR = 4,
        [ProtoBuf.ProtoEnum(Name = "pt_PT", Value = 5)]
        pt_PT = 5,
        [ProtoBuf.ProtoEnum(Name = "zh_CN", Value = 6)]
        zh_CN = 6,
        [ProtoBuf.ProtoEnum(Name = "zh_TW", Value = 7)]
        zh_TW = 7,
        [ProtoBuf.ProtoEnum(Name = "it_IT", Value = 8)]
        it_IT = 8,
        [ProtoBuf.ProtoEnum(Name = "ja_JP", Value = 9)]
        ja_JP = 9,
        [ProtoBuf.ProtoEnum(Name = "ko_KR", Value = 10)]
        ko_KR = 10,
        [ProtoBuf.ProtoEnum(Name = "nl_NL", Value = 11)]
        nl_NL = 11,
        [ProtoBuf.ProtoEnum(Name = "nn_NO", Value = 12)]
        nn_NO = 12,
        [ProtoBuf.ProtoEnum(Name = "pl_PL", Value = 13)]
        pl_PL = 13,
        [ProtoBuf.ProtoEnum(Name = "tr_TR", Value = 14)]
        tr_TR = 14,
        [ProtoBuf.ProtoEnum(Name = "ar_SA", Value = 15)]
        ar_SA = 15,
        [ProtoBuf.ProtoEnum(Name = "da_DK", Value = 16)]
        da_DK = 16,
        [ProtoBuf.ProtoEnum(Name = "fi_FI", Value = 17)]
        fi_FI = 17,
        [ProtoBuf.ProtoEnum(Name = "sv_SE", Value = 18)]
        sv_SE = 18,
        [ProtoBuf.ProtoEnum(Name = "zh_HK", Value = 19)]
        zh_HK = 19,
        /// <summary>
        /// ru_RU, 20, is the highest value at present.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "ru_RU", Value = 20)]
        ru_RU = 20,
    }
    /// <summary>
    /// Kinds of reward an incentive can grant, numbered 1 to 11 without gaps. Only some members
    /// carry the IncentiveReward_ prefix. The prefix is also part of each ProtoEnum Name, so
    /// renaming members to make them uniform would change their schema names, though not their
    /// numbers.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "IncentiveRewardType")]
    public enum IncentiveRewardType
    {
         
        /// <summary>
        /// Zero is the default, so a reward whose type is never set reads as unknown.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "IncentiveReward_Unknown", Value = 0)]
        IncentiveReward_Unknown = 0,

        [ProtoBuf.ProtoEnum(Name = "Points", Value = 1)]
        Points = 1,

        /// <summary>
        /// SlotMatchineCoin keeps this spelling in its schema Name. It is value 2 and separate from
        /// the members at 8 and 9, which spell the word differently.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "SlotMatchineCoin", Value = 2)]
        SlotMatchineCoin = 2,
        
        /// <summary>
        ///锦标赛门票
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "TournamentTicket", Value = 3)]
        TournamentTicket = 3,

        /// <summary>
        ///京东卡
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "IncentiveReward_JdCard", Value = 4)]
        IncentiveReward_JdCard = 4,
         
        /// <summary>
        ///amazon购物车
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "IncentiveReward_AmazonCart", Value = 5)]
        IncentiveReward_AmazonCart = 5,

        /// <summary>
        ///宝石
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "IncentiveReward_Jewel", Value = 6)]
        IncentiveReward_Jewel = 6,  

        [ProtoBuf.ProtoEnum(Name = "IncentiveReward_ActivityDegree", Value = 7)]
        IncentiveReward_ActivityDegree = 7,

        [ProtoBuf.ProtoEnum(Name = "IncentiveReward_SlotMachineCoin_Hundred", Value = 8)]
        IncentiveReward_SlotMachineCoin_Hundred = 8,

        [ProtoBuf.ProtoEnum(Name = "IncentiveReward_SlotMachineCoin_Thousand", Value = 9)]
        IncentiveReward_SlotMachineCoin_Thousand = 9,

        [ProtoBuf.ProtoEnum(Name = "IncentiveReward_ExperiencePoints", Value = 10)]
        IncentiveReward_ExperiencePoints = 10, // 经验值

        /// <summary>
        /// This is the last member and has no trailing comma, so a member added after it needs one
        /// here.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "IncentiveReward_VipCredit", Value = 11)]
        IncentiveReward_VipCredit = 11
    }

    /// <summary>
    /// Failure reasons for incentive claims, with zero for none and 4001xx otherwise. The specific
    /// codes run from 400101 to 400108, and UnspecifiedError sits at 400199. That leaves 400109 to
    /// 400198 for new specific codes, so the catch-all keeps the highest number.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "IncentiveErrorCode")]
    public enum IncentiveErrorCode
    {
         
        [ProtoBuf.ProtoEnum(Name = "IncentiveError_None", Value = 0)]
        IncentiveError_None = 0,
        [ProtoBuf.ProtoEnum(Name = "SystemError", Value = 400101)]
        SystemError = 400101,
        [ProtoBuf.ProtoEnum(Name = "ClaimFrequencyExceeded", Value = 400102)]
        ClaimFrequencyExceeded = 400102,
        [ProtoBuf.ProtoEnum(Name = "NumberOfAllowedClaimsExceeded", Value = 400103)]
        NumberOfAllowedClaimsExceeded = 400103,
        [ProtoBuf.ProtoEnum(Name = "StreaksDonotMeetCriteriaRange", Value = 400104)]
        StreaksDonotMeetCriteriaRange = 400104,
        [ProtoBuf.ProtoEnum(Name = "CurrentTimeIsNotWithinClaimableRange", Value = 400105)]
        CurrentTimeIsNotWithinClaimableRange = 400105,        
        [ProtoBuf.ProtoEnum(Name = "TotalAmountDoesNotMeetMinimumEligibleAmount", Value = 400106)]
        TotalAmountDoesNotMeetMinimumEligibleAmount = 400106,
        [ProtoBuf.ProtoEnum(Name = "TimeIsIndicative", Value = 400107)]
        TimeIsIndicative = 400107,
        [ProtoBuf.ProtoEnum(Name = "IncentiveIsInvalid", Value = 400108)]
        IncentiveIsInvalid = 400108,
        [ProtoBuf.ProtoEnum(Name = "UnspecifiedError", Value = 400199)]
        UnspecifiedError = 400199,
 
    }

    /// <summary>
    /// Purchase and receipt failures, with None (0), 5000xx for system and receipt errors, and
    /// 5001xx for VIP activity checks. UnspecifiedError is declared last, but its value 500099 is
    /// below 500101 and 500102. Any ordering or range check by number therefore places it between
    /// the two groups, not after them.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "MerchantErrorCode")]
    public enum MerchantErrorCode
    {
        [ProtoBuf.ProtoEnum(Name = "None", Value = 0)]
        None = 0,
        [ProtoBuf.ProtoEnum(Name = "SystemError", Value = 500001)]
        SystemError = 500001,

        [ProtoBuf.ProtoEnum(Name = "InvalidPurchasedReceipt", Value = 500002)]
        InvalidPurchasedReceipt = 500002,

        [ProtoBuf.ProtoEnum(Name = "InvalidPurchasedToken", Value = 500003)]
        InvalidPurchasedToken = 500003,

        [ProtoBuf.ProtoEnum(Name = "InvalidPayloadToken", Value = 500004)]
        InvalidPayloadToken = 500004,

        [ProtoBuf.ProtoEnum(Name = "ReceiptVerificationFailed", Value = 500005)]
        ReceiptVerificationFailed = 500005,

        [ProtoBuf.ProtoEnum(Name = "ReceiptServerNotAvailable", Value = 500006)]
        ReceiptServerNotAvailable = 500006,

        /// <summary>
        /// The VIP activity codes start a new hundred at 500101.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "VipActivity_InvalidActivity", Value = 500101)]
        VipActivity_InvalidActivity = 500101,

        [ProtoBuf.ProtoEnum(Name = "VipActivity_TimesOut", Value = 500102)]
        VipActivity_TimesOut = 500102,

        [ProtoBuf.ProtoEnum(Name = "UnspecifiedError", Value = 500099)]
        UnspecifiedError = 500099,
    }

    /// <summary>
    /// Reasons an order or cash-out request fails, with None (0) for success. The last three digits
    /// group the cause: 0xx general, 1xx invalid request fields, 2xx match lookups, 3xx odds state,
    /// 4xx rejections on price or amount, and 5xx cash-out. Every nonzero code lies between 200010
    /// and 200502, so dividing by 100000 gives 2, unlike the login (1), incentive (4) and merchant
    /// (5) codes.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "OrderErrorCode")]
    public enum OrderErrorCode
    {
        [ProtoBuf.ProtoEnum(Name = "None", Value = 0)]
        None = 0,
        /// <summary>
        /// The general failures are numbered in tens, 200010 and 200020, while the other groups
        /// count up from 1.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "SystemError", Value = 200010)]
        SystemError = 200010,
        [ProtoBuf.ProtoEnum(Name = "InsufficientFunds", Value = 200020)]
        InsufficientFunds = 200020,

        /// <summary>
        /// The request-field checks split by tens digit: 20010x covers period, market and
        /// selection, and 20011x covers amount and price.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "InvalidContractPeriod", Value = 200101)]
        InvalidContractPeriod = 200101,
        [ProtoBuf.ProtoEnum(Name = "InvalidContractMarket", Value = 200102)]
        InvalidContractMarket = 200102,
        [ProtoBuf.ProtoEnum(Name = "InvalidContractSelection", Value = 200103)]
        InvalidContractSelection = 200103,
         
        [ProtoBuf.ProtoEnum(Name = "InvalidContractRequestAmount", Value = 200110)]
        InvalidContractRequestAmount = 200110,
        [ProtoBuf.ProtoEnum(Name = "InvalidContractRequestPrice", Value = 200111)]
        InvalidContractRequestPrice = 200111,

        [ProtoBuf.ProtoEnum(Name = "MatchSportNotFound", Value = 200201)]
        MatchSportNotFound = 200201,
        [ProtoBuf.ProtoEnum(Name = "MatchEventNotFound", Value = 200202)]
        MatchEventNotFound = 200202,
        [ProtoBuf.ProtoEnum(Name = "MatchStateNotFound", Value = 200203)]
        MatchStateNotFound = 200203,
        [ProtoBuf.ProtoEnum(Name = "MatchStateNotParsed", Value = 200204)]
        MatchStateNotParsed = 200204,
        [ProtoBuf.ProtoEnum(Name = "MatchStateNotActive", Value = 200205)]
        MatchStateNotActive = 200205,

        /// <summary>
        /// Within the odds group the tens digit splits the codes further. 30x covers whether odds
        /// exist, 31x whether the period, market or selection is open, 32x the market status and
        /// 33x the price status.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "OddsNotFound", Value = 200301)]
        OddsNotFound = 200301,
        [ProtoBuf.ProtoEnum(Name = "OddsNotReady", Value = 200302)]
        OddsNotReady = 200302,
        [ProtoBuf.ProtoEnum(Name = "OddsNotSet", Value = 200303)]
        OddsNotSet = 200303,

        [ProtoBuf.ProtoEnum(Name = "OddsPeriodNotOpen", Value = 200311)]
        OddsPeriodNotOpen = 200311,
        [ProtoBuf.ProtoEnum(Name = "OddsMarketNotOpen", Value = 200312)]
        OddsMarketNotOpen = 200312,
        [ProtoBuf.ProtoEnum(Name = "OddsSelectionNotOpen", Value = 200313)]
        OddsSelectionNotOpen = 200313,

        /// <summary>
        /// Market status codes run New, Suspended, Closed, Settled from 200321 to 200324. The price
        /// status codes at 20033x have no New or Settled counterpart.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "OddsMarketStatusNew", Value = 200321)]
        OddsMarketStatusNew = 200321,
        [ProtoBuf.ProtoEnum(Name = "OddsMarketStatusSuspended", Value = 200322)]
        OddsMarketStatusSuspended = 200322,
        [ProtoBuf.ProtoEnum(Name = "OddsMarketStatusClosed", Value = 200323)]
        OddsMarketStatusClosed = 200323,
        [ProtoBuf.ProtoEnum(Name = "OddsMarketStatusSettled", Value = 200324)]
        OddsMarketStatusSettled = 200324,

        [ProtoBuf.ProtoEnum(Name = "OddsPriceStatusSuspended", Value = 200331)]
        OddsPriceStatusSuspended = 200331,
        [ProtoBuf.ProtoEnum(Name = "OddsPriceStatusClosed", Value = 200332)]
        OddsPriceStatusClosed = 200332,
        [ProtoBuf.ProtoEnum(Name = "OddsPriceStatusError", Value = 200333)]
        OddsPriceStatusError = 200333,

        /// <summary>
        /// Price rejections use 20040x and amount rejections use 20041x, so 200411 is the first
        /// amount code, not an eleventh price code.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "OrderRejectedDueToRequestedHigherPrice", Value = 200401)]
        OrderRejectedDueToRequestedHigherPrice = 200401,
        [ProtoBuf.ProtoEnum(Name = "OrderRejectedDueToRequestedLowerPrice", Value = 200402)]
        OrderRejectedDueToRequestedLowerPrice = 200402,
        [ProtoBuf.ProtoEnum(Name = "OrderRejectedDueToRequestedAmountExceeded", Value = 200411)]
        OrderRejectedDueToRequestedAmountExceeded = 200411,

        /// <summary>
        /// The cash-out codes are 200501 and 200502. The last member has no trailing comma, so a
        /// member added after it needs one.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "MarketNotSupportCashout", Value = 200501)]
        MarketNotSupportCashout = 200501,
        [ProtoBuf.ProtoEnum(Name = "InvalidCashoutRequestAmount", Value = 200502)]
        InvalidCashoutRequestAmount = 200502
    }
    
    /// <summary>
    /// Outcomes of obtaining a coupon, including success. Success is 893000, not zero, and zero is
    /// not a member of this enum. Code must therefore test for success by comparing with
    /// Obtain_Success, not by checking for zero. Failures follow at 893001 to 893008.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "ObtainCouponErrorCode")]
    public enum ObtainCouponErrorCode
    {
        [ProtoBuf.ProtoEnum(Name = "Obtain_Success", Value = 893000)]
        Obtain_Success = 893000,
        [ProtoBuf.ProtoEnum(Name = "Obtain_UserNoFound", Value = 893001)]
        Obtain_UserNoFound = 893001,
        [ProtoBuf.ProtoEnum(Name = "Obtain_PriceNotCorrect", Value = 893002)]
        Obtain_PriceNotCorrect = 893002,
        [ProtoBuf.ProtoEnum(Name = "Obtain_InsufficientBalance", Value = 893003)]
        Obtain_InsufficientBalance = 893003,
        [ProtoBuf.ProtoEnum(Name = "Obtain_ConponNoFound", Value = 893004)]
        Obtain_ConponNoFound = 893004,
        [ProtoBuf.ProtoEnum(Name = "Obtain_DenominationNotCorrect", Value = 893005)]
        Obtain_DenominationNotCorrect = 893005,
        [ProtoBuf.ProtoEnum(Name = "Obtain_UnExpectedException", Value = 893006)]
        Obtain_UnExpectedException = 893006,
        [ProtoBuf.ProtoEnum(Name = "Obtain_EmailNotBound", Value = 893007)]
        Obtain_EmailNotBound = 893007,
        [ProtoBuf.ProtoEnum(Name = "Obtain_SellOut", Value = 893008)]
        Obtain_SellOut = 893008,
    }

    /// <summary>
    /// Outcomes of redeeming coupons, in the 892xxx range just below the obtain codes, with success
    /// at 892000 rather than zero. Failure numbers do not line up with the obtain failures, e.g.
    /// Redeem_EmailNotBound is 892002 while Obtain_EmailNotBound is 893007. Translating between the
    /// two enums therefore needs an explicit mapping, not arithmetic.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "NewRedeemCouponErrorCode")]
    public enum NewRedeemCouponErrorCode
    {
        [ProtoBuf.ProtoEnum(Name = "Redeem_Success", Value = 892000)]
        Redeem_Success = 892000,
        [ProtoBuf.ProtoEnum(Name = "Redeem_UserNoFound", Value = 892001)]
        Redeem_UserNoFound = 892001,
        [ProtoBuf.ProtoEnum(Name = "Redeem_EmailNotBound", Value = 892002)]
        Redeem_EmailNotBound = 892002,
        [ProtoBuf.ProtoEnum(Name = "Redeem_InsufficientCoupons", Value = 892003)]
        Redeem_InsufficientCoupons = 892003,
        [ProtoBuf.ProtoEnum(Name = "Redeem_UnExpectedException", Value = 892004)]
        Redeem_UnExpectedException = 892004,
    }
    
    /// <summary>
    /// Kinds of order operation, with OrderOperationUnknown (0) as the default. Values jump from 3
    /// to 7. The per-selection sell and buy-sold forms are 2 and 3, and the per-order forms are 7
    /// and 8, so each per-order value is its per-selection value plus 5 (2 becomes 7, 3 becomes 8).
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "OrderOperationType")]
    public enum OrderOperationType
    {

        [ProtoBuf.ProtoEnum(Name = "OrderOperationUnknown", Value = 0)]
        OrderOperationUnknown = 0,
        [ProtoBuf.ProtoEnum(Name = "OrderOperationBuy", Value = 1)]
        OrderOperationBuy = 1,
        [ProtoBuf.ProtoEnum(Name = "OrderOperationSellPerSelection", Value = 2)]
        OrderOperationSellPerSelection = 2,
        [ProtoBuf.ProtoEnum(Name = "OrderOperationBuySoldPerSelection", Value = 3)]
        OrderOperationBuySoldPerSelection = 3,
        
        [ProtoBuf.ProtoEnum(Name = "OrderOperationSellPerOrder", Value = 7)]
        OrderOperationSellPerOrder = 7,
        [ProtoBuf.ProtoEnum(Name = "OrderOperationBuySoldPerOrder", Value = 8)]
        OrderOperationBuySoldPerOrder = 8
    }

    /// <summary>
    /// Store a purchase came from, numbered from 1. No member has the value 0, so
    /// default(MerchantType) names neither store and cannot stand for a real store.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "MerchantType")]
    public enum MerchantType
    {
        [ProtoBuf.ProtoEnum(Name = "AppleStore", Value = 1)]
        AppleStore = 1,

        [ProtoBuf.ProtoEnum(Name = "GooglePlay", Value = 2)]
        GooglePlay = 2,
    }

    /// <summary>
    /// Claim state of a jackpot. The default, 0, is Jackpot_UnClaimable, so a status never assigned
    /// reads as not claimable rather than as claimable or closed.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "JackpotStatus")]
    public enum JackpotStatus
    {

        [ProtoBuf.ProtoEnum(Name = "Jackpot_UnClaimable", Value = 0)]
        Jackpot_UnClaimable = 0,

        [ProtoBuf.ProtoEnum(Name = "Jackpot_Claimable", Value = 1)]
        Jackpot_Claimable = 1,

        [ProtoBuf.ProtoEnum(Name = "Jackpot_Closed", Value = 2)]
        Jackpot_Closed = 2,
    }

    /// <summary>
    /// Running state of a match. MatchPeriod_None (0) is the default, before Running (1) or Stopped
    /// (2) is assigned.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "MatchPeriod")]
    public enum MatchPeriod
    {
        [ProtoBuf.ProtoEnum(Name = "MatchPeriod_None", Value = 0)]
        MatchPeriod_None = 0,
        [ProtoBuf.ProtoEnum(Name = "MatchPeriod_Running", Value = 1)]
        MatchPeriod_Running = 1,
        [ProtoBuf.ProtoEnum(Name = "MatchPeriod_Stopped", Value = 2)]
        MatchPeriod_Stopped = 2,
    }
    
    /// <summary>
    /// Order states, 0 to 5 without gaps. OrderPending is 0, so an order whose status was never set
    /// reads as pending. The values are single states, not bit flags: 3 is OrderCancelled, not
    /// Active combined with Settled.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "OrderStatus")]
    public enum OrderStatus
    {
        [ProtoBuf.ProtoEnum(Name = "OrderPending", Value = 0)]
        OrderPending = 0,

        [ProtoBuf.ProtoEnum(Name = "OrderActive", Value = 1)]
        OrderActive = 1,

        [ProtoBuf.ProtoEnum(Name = "OrderSettled", Value = 2)]
        OrderSettled = 2,

        [ProtoBuf.ProtoEnum(Name = "OrderCancelled", Value = 3)]
        OrderCancelled = 3,

        [ProtoBuf.ProtoEnum(Name = "OrderInvalid", Value = 4)]
        OrderInvalid = 4,

        [ProtoBuf.ProtoEnum(Name = "OrderRejected", Value = 5)]
        OrderRejected = 5,
    }

    /// <summary>
    /// Kind of match a letter points to. GotoMatchType_None (0) is the default, and 1 to 3 select
    /// the single, coin-tour and reward-tour kinds.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "LetterGotoMatchType")]
    public enum LetterGotoMatchType
    {
        [ProtoBuf.ProtoEnum(Name = "GotoMatchType_None", Value = 0)]
        GotoMatchType_None = 0,

        [ProtoBuf.ProtoEnum(Name = "GotoMatchType_Single", Value = 1)]
        GotoMatchType_Single = 1,

        [ProtoBuf.ProtoEnum(Name = "GotoMatchType_CoinTour", Value = 2)]
        GotoMatchType_CoinTour = 2,

        [ProtoBuf.ProtoEnum(Name = "GotoMatchType_RewardTour", Value = 3)]
        GotoMatchType_RewardTour = 3,
    }

    /// <summary>
    /// Reward state of a letter: 0 when it has none, 1 when it can be claimed and 2 once claimed.
    /// The default is NoReward, so a letter whose status is never set shows no reward.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "LetterRewardClaimStatus")]
    public enum LetterRewardClaimStatus
    {

        [ProtoBuf.ProtoEnum(Name = "LetterRewardClaimStatus_NoReward", Value = 0)]
        LetterRewardClaimStatus_NoReward = 0,

        [ProtoBuf.ProtoEnum(Name = "LetterRewardClaimStatus_CanClaim", Value = 1)]
        LetterRewardClaimStatus_CanClaim = 1,

        [ProtoBuf.ProtoEnum(Name = "LetterRewardClaimStatus_AlreadyClaimed", Value = 2)]
        LetterRewardClaimStatus_AlreadyClaimed = 2,
    }

    /// <summary>
    /// Letter visibility, where 0 is public and 1 is private. Because public is the default, a type
    /// never assigned counts as public.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "LetterType")]
    public enum LetterType
    {

        [ProtoBuf.ProtoEnum(Name = "LetterType_Public", Value = 0)]
        LetterType_Public = 0,

        [ProtoBuf.ProtoEnum(Name = "LetterType_Private", Value = 1)]
        LetterType_Private = 1,
    }

    /// <summary>
    /// Betting-rule kinds, with RuleType_Unknown (0) as the default, grouped by hundreds. 1xx
    /// covers match result, handicap, totals, odd-even and correct score. 3xx covers next-team and
    /// period events, 4xx exact goals, 5xx draw-no-bet and win-to-nil, 6xx double chance, 7xx both
    /// teams to score and 8xx goal ranges. Most values step by ten; 115 and the 360–363 and 371–373
    /// runs use smaller steps. Largest is 830, which fits a two-byte varint.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "GameRuleType")]
    public enum GameRuleType
    {
        ///<summary>
        ///未知类型
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_Unknown", Value = 0)]
        RuleType_Unknown = 0,

        ///<summary>
        ///独赢1/X/2/让球
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_MatchOdds", Value = 100)]
        RuleType_MatchOdds = 100,
        ///<summary>
        ///亚洲让球（让球胜平负）
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_AsianHandicap", Value = 110)]
        RuleType_AsianHandicap = 110,
        ///<summary>
        ///绝对让球（绝对让球胜平负）
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_AbsoluteHandicap", Value = 115)]
        RuleType_AbsoluteHandicap = 115,
        ///<summary>
        ///全场大小球
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_OverUnder", Value = 120)]
        RuleType_OverUnder = 120,
        ///<summary>
        ///单双
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_OddEven", Value = 130)]
        RuleType_OddEven = 130,
        ///<summary>
        ///波胆
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_CorrectScore", Value = 140)]
        RuleType_CorrectScore = 140,


        ///<summary>
        ///下一支进球队
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_NextTeamToGoal", Value = 310)]
        RuleType_NextTeamToGoal = 310,
        /// <summary>
        /// The next-team rules step by ten from 310 to 350: goal, corner, yellow card, red card and
        /// score.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_NextTeamToCorner", Value = 320)]
        RuleType_NextTeamToCorner = 320,
        [ProtoBuf.ProtoEnum(Name = "RuleType_NextTeamToYellowCard", Value = 330)]
        RuleType_NextTeamToYellowCard = 330,
        [ProtoBuf.ProtoEnum(Name = "RuleType_NextTeamToRedCard", Value = 340)]
        RuleType_NextTeamToRedCard = 340,
        /// <summary>
        /// RuleType_NextTeamToScore (350) is a separate value from RuleType_NextTeamToGoal (310).
        /// Nothing here makes them equivalent, so code that handles one does not handle the other.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_NextTeamToScore", Value = 350)]
        RuleType_NextTeamToScore = 350,

        ///<summary>
        ///下一局/半/节
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_NextPeriodToGoal", Value = 360)]
        RuleType_NextPeriodToGoal = 360,
        ///<summary>
        ///下一局/半/节有进球
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_NextPeriodGoalToHappen", Value = 361)]
        RuleType_NextPeriodGoalToHappen = 361,
        ///<summary>
        ///下一局/半/节有角球
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_NextPeriodCornerToHappen", Value = 362)]
        RuleType_NextPeriodCornerToHappen = 362,
        ///<summary>
        ///下一局/半/节有卡
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_NextPeriodCardToHappen", Value = 363)]
        RuleType_NextPeriodCardToHappen = 363,

        ///<summary>
        ///指定半/节有进球
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_FixedPeriodGoalToHappen", Value = 371)]
        RuleType_FixedPeriodGoalToHappen = 371,
        ///<summary>
        ///指定半/节有角球
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_FixedPeriodCornerToHappen", Value = 372)]
        RuleType_FixedPeriodCornerToHappen = 372,
        ///<summary>
        ///指定半/节有卡
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_FixedPeriodCardToHappen", Value = 373)]
        RuleType_FixedPeriodCardToHappen = 373,

        ///<summary>
        ///总进球数
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_ExactGoals", Value = 410)]
        RuleType_ExactGoals = 410,

        ///<summary>
        ///主队总进球数
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_HomeExactGoals", Value = 420)]
        RuleType_HomeExactGoals = 420,

        ///<summary>
        ///客队总进球数
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_AwayExactGoals", Value = 430)]
        RuleType_AwayExactGoals = 430,


        ///<summary>
        ///平局退款
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_DrawNoBet", Value = 510)]
        RuleType_DrawNoBet = 510,

        ///<summary>
        ///零封取胜
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_WinToNil", Value = 520)]
        RuleType_WinToNil = 520,


        ///<summary>
        ///双重机会，投主队或和局，主队或客队或和局，客队或和局
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_DoubleChance", Value = 610)]
        RuleType_DoubleChance = 610,


        ///<summary>
        ///双方球队进球
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_BothTeamsToScore", Value = 710)]
        RuleType_BothTeamsToScore = 710,


        ///<summary>
        ///总进球数范围
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_GoalRange", Value = 810)]
        RuleType_GoalRange = 810,
        ///<summary>
        ///主队进球数范围
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_HomeGoalRange", Value = 820)]
        RuleType_HomeGoalRange = 820,
        ///<summary>
        ///客队进球数范围
        ///</summary>
        [ProtoBuf.ProtoEnum(Name = "RuleType_AwayGoalRange", Value = 830)]
        RuleType_AwayGoalRange = 830
    }
}
