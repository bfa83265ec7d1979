namespace GameLogic
{
  /// <summary>
  /// Building ids that the logic names.
  /// </summary>
  public enum BuildingsNames
  {
    AdministrationBlock = Building.OFFICE_ID
  }
}
