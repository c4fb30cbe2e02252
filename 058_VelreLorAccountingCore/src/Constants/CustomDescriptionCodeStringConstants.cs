using System;

namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// Codes for the custom-description fields, grouped by module prefix. Values rise strictly in
    /// declaration order and none repeats, so a new code goes at its numeric place and must not
    /// reuse a value. Gaps in the sequence are left as they are. Because these are const, each
    /// value is compiled into every assembly that uses it. Changing one means rebuilding those
    /// assemblies, or they keep the old number. The class is static so that the WrapInBrackets
    /// extension methods can be declared here.
    /// </summary>
    public static class CustomDescriptionCodeStringConstants
    {
        public const int Batch = 1;
        public const int Application = 2;
        public const int APInvoice = 3;
        public const int APVendor = 6;
        public const int CMBankAccount = 7;
        public const int CMCheck = 8;
        /// <summary>
        /// This is CMCheck's 8 in brackets with the suffix P, the same text that
        /// WrapInBrackets("8P") builds. It is written out in full because a const string cannot be
        /// built from an int at compile time. As a separate literal it does not follow CMCheck, so
        /// a change to CMCheck must be copied here by hand.
        /// </summary>
        public const string CMCheck_P = "[8P]";
        public const int GLAccount = 9;
        public const int GLJournal = 10;
        public const int GLPartner = 11;
        public const int JCCategory = 12;
        public const int JCChangeOrder = 13;
        public const int JCExtra = 15;
        /// <summary>
        /// JCExtra's 15 with the suffix I, kept as an independent literal. It must be edited by
        /// hand if JCExtra changes.
        /// </summary>
        public const string JCExtra_I = "[15I]";
        public const int JCJob = 16;
        public const int JCCostCode = 18;
        /// <summary>
        /// JCCostCode's 18 with the suffix I, equal to WrapInBrackets("18I"). It does not follow
        /// JCCostCode.
        /// </summary>
        public const string JCCostCode_I = "[18I]";
        public const int JCDraw = 19;
        public const int JCCommitment = 20;
        public const int JCCommitmentCO = 21;
        public const int PREmployee = 28;
        public const int PRTimeEntryView = 29;
        public const int PRDeductionID = 30;
        public const int PRTaxID = 31;
        public const int PRFederal = 32;
        public const int PRDepartment = 33;
        public const int PRPayGroup = 34;
        public const int TXTax = 36;
        public const int TXTaxGroup = 37;
        public const int APAuthorization = 38;
        public const int PRUnionClass = 39;
        public const int PRFringeID = 40;
        public const int PRUnionLocal = 41;
        public const int PRRateKey = 42;
        public const int PRPayID = 43;
        public const int PRWCCode = 44;
        public const int JCLastInvoice = 45;
        public const int PRUnion = 46;
        public const int WOEmployee = 47;
        public const int JCMiscWorkSheet = 48;
        public const int PRLocal = 49;
        public const int APVendorType1 = 50;
        public const int APVendorType2 = 51;
        public const int APVendorType3 = 52;
        public const int PRState = 53;
        public const int PRFWH = 54;
        public const int PRFICA = 55;
        public const int PRFUTA = 56;
        public const int PRSWH = 57;
        public const int PRSDI = 58;
        public const int PRSUI = 59;
        public const int APDistCode = 60;
        public const int APInvoiceCode1 = 61;
        public const int APInvoiceCode2 = 62;
        public const int APMiscDeduction = 63;
        public const int APRetainage = 64;
        public const int PRWithholding = 65;
        public const int PRFICASDI = 66;
        public const int APCheckFormat = 67;
        public const int PRCheckFormat = 68;
        public const int EQEquipment = 69;
        public const int EQRevenueCode = 70;
        public const int PRCertifiedClass = 71;
        public const int JCCustomer = 72;
        public const int JCBillableCO = 73;
        public const int JCRef1 = 74;
        public const int JCRef2 = 75;
        public const int PRUnemployment = 76;
        public const int PRStatus = 77;
        public const int JCUserDefKey1 = 78;
        public const int JCUserDefKey2 = 79;
        public const int PRTaxLevel = 82;
        public const int PRMisc1 = 85;
        public const int PRMisc2 = 86;
        public const int JCMscJobAmt1 = 87;
        public const int JCMscJobAmt2 = 88;
        public const int JCMscJobAmt3 = 89;
        public const int JCMscExtraAmt1 = 90;
        public const int JCMscExtraAmt2 = 91;
        public const int JCMscExtraAmt3 = 92;
        public const int JCStoredMaterial = 93;
        public const int JCCostAtComp = 94;
        public const int JCCostToComp = 95;
        public const int JCLabHrsToComp = 96;
        public const int JCMscCCamt5 = 97;
        public const int JCMscCCamt6 = 98;
        public const int JCMscCatAmt1 = 99;
        public const int JCMscCatAmt2 = 100;
        public const int JCMscCatAmt3 = 101;
        public const int JCMscCatAmt4 = 102;
        public const int JCMiscCheckLst1 = 103;
        public const int JCMiscCheckLst2 = 104;
        public const int JCMiscCheckLst3 = 105;
        public const int JCMiscCheckLst4 = 106;
        /// <summary>
        /// JCCustomTotalN is 106 + N, so totals 1 through 6 span 107 to 112.
        /// </summary>
        public const int JCCustomTotal1 = 107;
        public const int JCCustomTotal2 = 108;
        public const int JCCustomTotal3 = 109;
        public const int JCCustomTotal4 = 110;
        public const int JCCustomTotal5 = 111;
        public const int JCCustomTotal6 = 112;
        public const int GLReference1 = 113;
        public const int GLReference2 = 114;
        /// <summary>
        /// GLBudgetTypeNN is 116 + NN throughout, so 01 is 117 and 10 is 126.
        /// </summary>
        public const int GLBudgetType01 = 117;
        public const int GLBudgetType02 = 118;
        public const int GLBudgetType03 = 119;
        public const int GLBudgetType04 = 120;
        public const int GLBudgetType05 = 121;
        public const int GLBudgetType06 = 122;
        public const int GLBudgetType07 = 123;
        public const int GLBudgetType08 = 124;
        public const int GLBudgetType09 = 125;
        public const int GLBudgetType10 = 126;
        public const int AP1099 = 128;
        public const int RTEmployee = 129;
        public const int RTManager = 130;
        public const int RTJob = 131;
        public const int RTExtra = 132;
        public const int RTCostCode = 133;
        public const int RTCategory = 134;
        public const int DPSite = 142;
        public const int RTPayID = 171;
        public const int TSLogSeverity = 175;
        public const int TSLogType = 176;
        public const int TSRowID = 177;
        public const int TSRowVersion = 178;
        public const int EQRental = 180;
        public const int EQSpecifications = 181;
        public const int EQOwnerShip = 182;
        public const int EQOther = 183;
        public const int EQMiscCode1 = 184;
        public const int EQMiscCode2 = 185;
        public const int EQMiscCode3 = 186;
        public const int EQCostCode = 187;
        public const int EQMiscEntry = 189;
        public const int EQReference1 = 190;
        public const int EQReference2 = 191;
        public const int EQType = 192;
        public const int EQWeek = 194;
        public const int PRBiweekly = 195;
        public const int PRStraightPay = 196;
        public const int PRSocSecNumber = 197;
        public const int PRStub = 198;
        public const int PRZipCode = 199;
        public const int APCreditCard = 200;
        public const int APCreditCardID = 201;
        public const int APPaymentID = 202;
        public const int APPaymentType = 203;
        public const int APCustom1 = 204;
        public const int APCustom2 = 205;
        public const int APMiscComplType = 206;
        public const int APJurisdiction = 207;
        public const int DMSerialNumber = 225;
        public const int IAIssue = 260;
        public const int IAClassification = 262;
        public const int IAUrgency = 263;
        public const int IAFollowup = 264;
        public const int IAStatus = 265;
        public const int IASubject = 266;
        public const int ARCustomer = 300;
        public const int ARContact = 301;
        public const int EmailAddress = 302;
        public const int CNContract = 303;
        /// <summary>
        /// CNContract's 303 with the suffix I. Like the other bracketed strings, it is not tied to
        /// the int.
        /// </summary>
        public const string CNContract_I = "[303I]";
        public const int CNItem = 304;
        public const int ARAdjustment = 305;
        public const int ARInvoice = 306;
        public const int ARCashReceipt = 307;
        public const int CNCheckListType = 308;
        public const int ARReserved = 309;
        public const int BLMarkupDesc = 310;
        public const int ARFinanceCharge = 311;
        public const int ARCurrent = 312;
        public const int AR3160Days = 313;
        public const int AR6190Days = 314;
        public const int AR91120Days = 315;
        public const int AROver120Days = 316;
        public const int CNReferenceType = 317;
        public const int CNTerms = 319;
        public const int BLAddOn = 320;
        public const int BLMarkup = 321;
        public const int BLStandardItem = 328;
        public const int BLFormat = 329;
        public const int BLRateTable = 330;
        public const int ARKey1 = 331;
        public const int ARKey2 = 332;
        public const int CNCustomKey = 333;
        public const int CNDocumentType = 334;
        public const int ARAdjustmentType = 335;
        public const int ARdepItemType = 336;
        public const int BLStdItemType = 339;
        public const int CNContractType = 341;
        public const int ARContactType = 342;
        public const int ARTrade = 344;
        public const int ARCustomerType = 345;
        public const int ARResaleCert = 346;
        public const int CNReason = 348;
        public const int CNInitiatedBy = 349;
        public const int CNChangeOrder = 350;
        public const int BLAddOntable = 351;
        public const int BLReference1 = 352;
        public const int BLReference2 = 353;
        public const int BLShipVia = 354;
        public const int ARReference = 356;
        public const int CNStateOf = 366;
        public const int CNCountyOf = 367;
        public const int ARDeduction = 368;
        public const int ARExemptStatus = 369;
        public const int ARTime = 370;
        public const int ARItem = 371;
        public const int ARDate = 372;
        public const int ARDepositType = 373;
        public const int CNBillingFreq = 377;
        public const int ARCorrespondType = 379;
        public const int ARcCreditRating = 380;
        public const int BLGenerationDate = 381;
        public const int BLGenerationSeq = 382;
        public const int BLSection = 383;
        public const int BLEffectiveDate = 386;
        public const int BLWIPID = 387;
        public const int BLWIPSequence = 388;
        public const int ARInvoiceDate = 389;
        public const int ARInvoiceSeq = 390;
        public const int ARPaymentDate = 391;
        public const int ARStatusType = 392;
        public const int ARStatusDate = 393;
        public const int ARStatusSeq = 394;
        public const int ARActvtySeq = 395;
        public const int ARDistSeq = 396;
        public const int CMDepositDate = 397;
        public const int CMDepositid = 398;
        public const int ARDepositItem = 399;
        public const int PMProperty = 400;
        public const int PMUnit = 401;
        public const int PMTenant = 402;
        public const int PMLease = 403;
        public const int PMRevisionNum = 404;
        public const int PMLeaseOptSeq = 405;
        public const int PMChargeDate = 406;
        public const int PMPaymentId = 407;
        public const int PMTaxId = 408;
        public const int PMOiItemId = 409;
        public const int PMOiSummChg = 410;
        public const int PMMiscIncSrc = 411;
        public const int PMCredCardCntl = 412;
        public const int PMInsPolicy = 413;
        public const int PMSalesCategory = 414;
        public const int PMChargeType = 415;
        public const int PMInterestRate = 416;
        public const int PMSFType = 417;
        public const int PMpropertyType = 418;
        public const int PMUnitClass = 419;
        public const int PMpropaddrType = 420;
        public const int PMtnntaddrType = 421;
        public const int PMDepositType = 422;
        public const int PMLeaseOptType = 423;
        public const int PMInsuranceType = 424;
        public const int PMOnDemandType = 425;
        public const int PMCorporation = 426;
        public const int PMSICCode = 427;
        public const int PMBusCategory = 428;
        public const int PMSquareFootage = 429;
        public const int PMaccumulatorid = 430;
        public const int PMManagerBroker = 431;
        public const int PMSalesType = 434;
        public const int PMCPI = 435;
        public const int PMPorterSwage = 436;
        public const int PMStoreType = 437;
        public const int PMDrawer = 438;
        public const int PMUnitShares = 439;
        public const int PMCurrentIntpd = 441;
        public const int PMAccountNumber = 442;
        public const int PJWorkActKey = 449;
        public const int PJEquipmentKey = 450;
        public const int PJEventKey = 451;
        public const int PJExtraKey = 452;
        public const int PJLaborKey = 453;
        public const int PJMaterialKey = 454;
        public const int PJVisitorKey = 455;
        /// <summary>
        /// CMChk is 456 and is a separate code from CMCheck (8). The similar names do not share a
        /// value.
        /// </summary>
        public const int CMChk = 456;
        public const int PJFRSUBKey = 457;
        public const int PJFRKey = 458;
        public const int PJJournalCat = 459;
        /// <summary>
        /// From 460 to 499, each set of four codes follows the order Txt, Dt, Chk, Num. A set's Num
        /// code is therefore its Txt code plus 3, for example 460 and 463, or 496 and 499.
        /// </summary>
        public const int PJFRWSCUDTxt = 460;
        public const int PJFRWSCUDDt = 461;
        public const int PJFRWSCUDChk = 462;
        public const int PJFRWSCUDNum = 463;
        public const int PJFRLBRUDTxt = 464;
        public const int PJFRLBRUDDt = 465;
        public const int PJFRLBRUDChk = 466;
        public const int PJFRLBRUDNum = 467;
        public const int PJFRSUBUDTxt = 468;
        public const int PJFRSUBUDDt = 469;
        public const int PJFRSUBUDChk = 470;
        public const int PJFRSUBUDNum = 471;
        public const int PJFREQPUDTxt = 472;
        public const int PJFREQPUDDt = 473;
        public const int PJFREQPUDChk = 474;
        public const int PJFREQPUDNum = 475;
        public const int PJFRMATUDTxt = 476;
        public const int PJFRMATUDDt = 477;
        public const int PJFRMATUDChk = 478;
        public const int PJFRMATUDNum = 479;
        public const int PJFRWAPUDTxt = 480;
        public const int PJFRWAPUDDt = 481;
        public const int PJFRWAPUDChk = 482;
        public const int PJFRWAPUDNum = 483;
        public const int PJFRXWCUDTxt = 484;
        public const int PJFRXWCUDDt = 485;
        public const int PJFRXWCUDChk = 486;
        public const int PJFRXWCUDNum = 487;
        public const int PJFREVTUDTxt = 488;
        public const int PJFREVTUDDt = 489;
        public const int PJFREVTUDChk = 490;
        public const int PJFREVTUDNum = 491;
        public const int PJFRVSTUDTxt = 492;
        public const int PJFRVSTUDDt = 493;
        public const int PJFRVSTUDChk = 494;
        public const int PJFRVSTUDNum = 495;
        public const int PJFRJRNUDTxt = 496;
        public const int PJFRJRNUDDt = 497;
        public const int PJFRJRNUDChk = 498;
        public const int PJFRJRNUDNum = 499;
        public const int APVendorType4 = 500;
        public const int JCWeek = 506;
        public const int JCW = 507;
        public const int SCSiteProperty = 509;
        public const int SCLevel1 = 510;
        public const int SCLevel2 = 511;
        public const int SCLevel3 = 512;
        public const int SCLevel4 = 513;
        public const int SCLevel5 = 520;
        public const int APSession = 527;
        public const int TXState = 528;
        public const int APMiscDeduction2 = 529;
        public const int CMDepositType = 530;
        public const int CMWithdrawalType = 531;
        public const int CMAdjustmentType = 532;
        public const int JCLabor = 535;
        public const int JCPotentialCO = 536;
        public const int JCCORequest = 537;
        public const int JCverbalokay = 538;
        public const int CMdirectdeprun = 540;
        public const int CMclearedDate = 541;
        public const int CMaccountingDate = 542;
        public const int CMStatementDate = 543;
        public const int CMtransactiondte = 544;
        public const int GLABN = 545;
        public const int PRW2 = 547;
        public const int EQCostUnitdesc = 548;
        public const int EQrevUnitdesc = 549;
        public const int EQMiscUnitdesc = 550;
        public const int EQCostType = 551;
        public const int EQStatus = 552;
        public const int JCCostType = 553;
        public const int PRCountry = 554;
        public const int APRecurrenceGroup = 555;
        public const int APInvoicefrmtID = 556;
        public const int CMMisc1 = 557;
        public const int PRaatrixgroupid = 558;
        public const int CNProposed = 560;
        public const int CNReleased = 561;
        public const int CNApproved = 562;
        public const int CNClosed = 563;
        public const int CNPaidInFull = 564;
        public const int JCCIDocIndex = 565;
        public const int JCCDocIndex = 566;
        public const int JCPreLien = 567;
        /// <summary>
        /// JCPreLien's 567 with the suffix I. The int and this string must be kept in step by hand.
        /// </summary>
        public const string JCPreLien_I = "[567I]";
        public const int JCReleaseRecvd = 568;
        public const int JCSecVendChkbx = 569;
        public const int JCSecondVendor = 570;
        public const int ARelecPaymentId = 571;
        public const int PRFundId = 572;
        public const int JCChangeMgmt = 573;
        public const int JCChgMgmtURL = 574;
        public const int JCChgMgmtRef1 = 575;
        public const int JCChgMgmtRef2 = 576;
        /// <summary>
        /// This set repeats the Txt, Dt, Chk, Num order at 581 to 584, apart from the run that ends
        /// at 499.
        /// </summary>
        public const int PJFRPRTUDTxt = 581;
        public const int PJFRPRTUDDt = 582;
        public const int PJFRPRTUDChk = 583;
        public const int PJFRPRTUDNum = 584;
        public const int PJFRType = 585;
        public const int PJFRWeather = 586;
        public const int PJFRHumidity = 587;
        public const int PJFRWind = 588;
        public const int PJFRSky = 589;
        public const int PJFRGroundCond = 590;
        public const int PJFRSubClass = 591;
        public const int PJFREventType = 592;
        public const int PJsignedDate = 593;
        public const int PJCCODMisc = 594;
        public const int PJCCODMiscText = 595;
        public const int PJCCODmcontact = 596;
        public const int PJCCODMiscDate = 597;
        public const int PJCCODMiscList = 598;
        public const int PJCCODmamount = 599;
        public const int PJurgency = 600;
        public const int PJdiscipline = 601;
        public const int PJspecsection = 602;
        public const int PJRFI = 603;
        public const int PJRFIStatus = 604;
        public const int PJsubmittal = 605;
        public const int PJsbmType = 606;
        public const int PJsbmrevision = 607;
        public const int PJmeetingminutes = 608;
        public const int PJmeetingType = 609;
        public const int PJtopic = 610;
        public const int PJdrawing = 611;
        public const int PJdrawrevision = 612;
        public const int PJStatusList = 613;
        public const int PJSourceType = 614;
        public const int PJsize = 615;
        public const int PJtransmittal = 616;
        public const int PJVia = 617;
        public const int PJFORBIDSDUE = 618;
        public const int PJplans = 619;
        public const int PJcopyofletter = 620;
        public const int PJforyouruse = 621;
        public const int PJasRequested = 622;
        public const int PJrole = 625;
        public const int PJgc = 626;
        public const int PJJob = 628;
        public const int PJprints = 629;
        public const int PJJobType = 630;
        public const int PJmarketType = 631;
        public const int PJPhone = 632;
        public const int PJfax = 633;
        public const int PJMiscPhone = 634;
        public const int PJsubNumber = 635;
        public const int PJRFINumber = 636;
        public const int PJtransmitNumber = 637;
        public const int PJSpecifications = 638;
        public const int PJDocumentType = 639;
        public const int PJMisc1 = 640;
        public const int PJMisc2 = 641;
        public const int PJsketch = 642;
        public const int PJmmItem = 643;
        public const int PJMisc = 644;
        public const int PJmmattendee = 645;
        public const int PJcorrStatus = 646;
        public const int PJcorrType = 647;
        public const int PJSentVia = 648;
        public const int PJcorrlog = 649;
        public const int PJChangeRequest = 650;
        public const int PJSequence = 651;
        public const int PJChangeOrder = 652;
        public const int PJcrMisc = 653;
        public const int PJcrMiscDate = 654;
        public const int PJcrMiscText = 655;
        public const int PJcrMiscList = 656;
        public const int PJcrMiscamount = 657;
        public const int PJUnitofMeasure = 658;
        public const int PJAddOn = 659;
        public const int PJView = 660;
        public const int PJDetailIndex = 661;
        public const int PJWorkOrder = 662;
        /// <summary>
        /// PJWorkOrder's 662 with the suffix I, written as a literal so that it can stay a const.
        /// </summary>
        public const string PJWorkOrder_I = "[662I]";
        public const int PJCDMisc = 663;
        public const int PJCDMiscDate = 664;
        public const int PJCDMiscText = 665;
        public const int PJCDMiscList = 666;
        public const int PJCDMiscAmount = 667;
        public const int PJChange = 668;
        public const int PJStatus = 669;
        public const int PJCRMiscContact = 670;
        public const int PJCDMiscContact = 671;
        public const int PJTimeMaterial = 672;
        public const int PJLumpSum = 673;
        /// <summary>
        /// The codes 674 to 677 and 678 to 681 use the same names in the same order: cost estimate,
        /// other, price, vendor. Where two names would clash, the value is added as a suffix. For
        /// example, PJOther and PJOther679 differ only by that suffix.
        /// </summary>
        public const int PJCostEstimate674 = 674;
        public const int PJOther = 675;
        public const int PJPrice = 676;
        public const int PJVendor677 = 677;
        public const int PJCostEstimate678 = 678;
        public const int PJOther679 = 679;
        public const int PJPrice680 = 680;
        public const int PJVendor681 = 681;
        public const int PJcommitmentCO = 682;
        public const int PJScope = 683;
        public const int PJCCOMiscText = 684;
        public const int PJCCODIndex = 685;
        public const int PJReferenceno = 686;
        public const int ABRegion = 688;
        public const int ABPersonPhone1 = 689;
        public const int ABPersonPhone2 = 690;
        public const int ABDepartment = 691;
        public const int ABpostalCode = 692;
        public const int ABState = 693;
        public const int ABTrade = 694;
        public const int ABCompanyPhone1 = 695;
        public const int ABCompanyPhone2 = 696;
        public const int ABCompanyPhone3 = 697;
        public const int ABType = 698;
        public const int ABcontactid = 699;
        public const int SMLocation = 700;
        public const int SMCustomer = 701;
        public const int SMJob = 702;
        public const int SMEmployee = 703;
        public const int SMagreement = 704;
        public const int SMEquipment = 705;
        public const int SMWorkOrder = 706;
        public const int SMInvoice = 707;
        public const int SMcenter = 708;
        public const int SMDepartment = 709;
        public const int SMproperty = 710;
        /// <summary>
        /// The value is added to the name because SMUnit764 also exists. The two are separate
        /// codes.
        /// </summary>
        public const int SMUnit711 = 711;
        public const int SMagreemntperiod = 712;
        public const int SMagreementType = 713;
        public const int SMArea = 714;
        public const int SMassignment = 715;
        public const int SMcallType = 716;
        public const int SMCustomerType = 717;
        public const int SMEmployeeStatus = 719;
        public const int SMEquipmentClass = 720;
        public const int SMEquippmTask = 721;
        public const int SMEquipmentType = 722;
        public const int SMFlatRate = 723;
        public const int SMFormat = 724;
        public const int SMEmployeegroup = 725;
        public const int SMinventorylog = 726;
        public const int SMInvoiceItem = 727;
        public const int SMLead = 728;
        public const int SMLeaddispositn = 729;
        public const int SMLeadJobType = 730;
        public const int SMLeadSource = 731;
        public const int SMLeadType = 732;
        public const int SMStocklocItem = 733;
        public const int SMMarkup = 734;
        public const int SMManufacturer = 735;
        public const int SMMiscItem = 736;
        public const int SMMarketingList = 737;
        public const int SMNote = 738;
        public const int SMPart = 739;
        public const int SMPayTerms = 740;
        public const int SMPayType = 741;
        public const int SMpermissionCode = 742;
        public const int SMpoInvoice = 744;
        public const int SMpoItem = 745;
        public const int SMporeceipt = 746;
        public const int SMproblem = 748;
        public const int SMproduct = 749;
        public const int SMpurchaseOrder = 750;
        public const int SMRateSheet = 751;
        public const int SMrepair = 752;
        public const int SMRestockingList = 753;
        public const int SMSerialNumber = 754;
        public const int SMShippingMethod = 755;
        public const int SMSkill = 756;
        public const int SMStandardTask = 757;
        public const int SMStandardItem = 758;
        public const int SMStandardStock = 759;
        public const int SMStockLocation = 760;
        public const int SMTimeEntry = 761;
        public const int SMTimestamp = 762;
        public const int SMtransaction = 763;
        /// <summary>
        /// This is the second SMUnit code. Its suffix equals its value, which keeps it apart from
        /// SMUnit711.
        /// </summary>
        public const int SMUnit764 = 764;
        public const int SMvehicle = 765;
        public const int SMVendor = 766;
        public const int SMvehicletran = 767;
        public const int SMWorkOrderCost = 768;
        public const int SMWorkOrderItem = 769;
        public const int SMZIPArea = 770;
        public const int PVpurchaseOrder = 800;
        public const int PVpoItem = 801;
        public const int PVreceipt = 802;
        public const int PVreceiptline = 803;
        public const int PVInvoice = 804;
        public const int PVInvoiceline = 805;
        public const int PVChangeOrder = 806;
        public const int PVChgOrderline = 807;
        public const int PVRequisition = 808;
        public const int PVRequisitionLne = 809;
        public const int PVRtrnathrtyCde = 810;
        public const int PVReturnathrty = 811;
        public const int PVRtrnathrtylne = 812;
        public const int PVReceiptdelvry = 813;
        public const int PVPriceList = 814;
        public const int PVStandardText = 815;
        public const int PVShipto = 816;
        public const int PVFreightOnBrd = 817;
        public const int PVTerms = 818;
        public const int PVBarCode = 819;
        public const int PVRetainage = 820;
        public const int PVAddOn = 821;
        public const int PVUser = 822;
        public const int PVUserGroup = 823;
        public const int PVShipVia = 824;
        public const int PVItemCode = 825;
        public const int PVPOUser1 = 826;
        public const int PVPOUser2 = 827;
        public const int PVPOUser3 = 828;
        public const int PVPOUser4 = 829;
        public const int PVPODetailUsr1 = 830;
        public const int PVPODetailUsr2 = 831;
        public const int PVPODetailUsr3 = 832;
        public const int PVPODetailUsr4 = 833;
        public const int PVPORecUser1 = 834;
        public const int PVPORecUser2 = 835;
        public const int PVPORecUser3 = 836;
        public const int PVPORecUser4 = 837;
        public const int PVPostReceipt1 = 838;
        public const int PVPostReceipt2 = 839;
        public const int PVInsurance1 = 840;
        public const int PVInsurance2 = 841;
        public const int PVInsurance3 = 842;
        public const int PVInsurance4 = 843;
        public const int PVRAUser1 = 844;
        public const int PVRAUser2 = 845;
        public const int PVRAUser3 = 846;
        public const int PVRAUser4 = 847;
        public const int PVRADetailUsr1 = 848;
        public const int PVRADetailUsr2 = 849;
        public const int PVRADetailUsr3 = 850;
        public const int PVRADetailUsr4 = 851;
        public const int PVScratchpadq1 = 852;
        public const int PVScratchpadq2 = 853;
        public const int PVScratchpadq3 = 854;
        public const int PVInventusrrpt = 855;
        public const int PVCOUser1 = 856;
        public const int PVCOUser2 = 857;
        public const int PVCOUser3 = 858;
        public const int PVCOUser4 = 859;
        public const int PVCOUser5 = 860;
        public const int PVCOUser6 = 861;
        public const int PVCOUser7 = 862;
        public const int PVCOUser8 = 863;
        /// <summary>
        /// PVwbsN is 863 + N, so PVwbs1 is 864 and PVwbs12 is 875.
        /// </summary>
        public const int PVwbs1 = 864;
        public const int PVwbs2 = 865;
        public const int PVwbs3 = 866;
        public const int PVwbs4 = 867;
        public const int PVwbs5 = 868;
        public const int PVwbs6 = 869;
        public const int PVwbs7 = 870;
        public const int PVwbs8 = 871;
        public const int PVwbs9 = 872;
        public const int PVwbs10 = 873;
        public const int PVwbs11 = 874;
        public const int PVwbs12 = 875;
        public const int TIItem = 900;
        public const int TIItemClass = 901;
        public const int TILocation = 902;
        public const int TIEquipmentClass = 903;
        public const int TIEquipmentType = 904;
        public const int TImanufacturer = 905;
        public const int TIStockingList = 906;
        public const int TIUnitofMeasure = 907;
        /// <summary>
        /// TIivuserN is 907 + N, covering 908 to 916.
        /// </summary>
        public const int TIivuser1 = 908;
        public const int TIivuser2 = 909;
        public const int TIivuser3 = 910;
        public const int TIivuser4 = 911;
        public const int TIivuser5 = 912;
        public const int TIivuser6 = 913;
        public const int TIivuser7 = 914;
        public const int TIivuser8 = 915;
        public const int TIivuser9 = 916;
        public const int TIpohistory = 917;
        public const int TIItemlvlactvty = 918;
        public const int TIMisc1 = 919;
        public const int TIMisc2 = 920;
        public const int TIMisc3 = 921;
        public const int TIMisc4 = 922;
        public const int TIMisc5 = 923;
        public const int TIMisc6 = 924;
        public const int TIserialization = 925;
        public const int DMConfidential1 = 980;
        public const int DMConfidential2 = 981;
        public const int DMStatus = 982;
        public const int DMUnitofMeasure = 983;

        /// <summary>
        /// Brackets a bare code, so 8 gives "[8]". String.Format uses the current culture, but for
        /// an int with "{0}" this affects only the sign of a negative value, and no group
        /// separators are added. For a code with a suffix letter, use the string overload.
        /// </summary>
        public static String WrapInBrackets(this int correspondenceCode)
        {
            return String.Format("[{0}]", correspondenceCode);
        }

        /// <summary>
        /// Brackets a code that already carries text, so "15I" gives "[15I]", the same as
        /// JCExtra_I. Nothing is trimmed or checked. A null argument gives "[]" and throws nothing,
        /// because concatenation treats null as empty.
        /// </summary>
        public static String WrapInBrackets(this String correspondenceCode)
        {
            return "[" + correspondenceCode + "]";
        }
    }
}
