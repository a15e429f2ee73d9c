namespace ATCenterProxy.interop {
  // Enums of the platform's type library that the interop declarations above use by type only.
  // No member is named by any file here, so none is declared (the values come from the server).
  public enum ETM_ChangeTypeOfEvent { }

  public enum ETM_ATMStrategyType { }

  public enum ETM_OrderAction { }

  public enum ETM_MessageCategory { }

  public enum ETM_Commands { }

  public enum EATM_OffsetType { }
}
