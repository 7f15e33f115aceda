/// <summary>
/// Bundles category and res_id strings with four nested info objects: stat, equip, supply and
/// basic.
/// </summary>
public class IngameCommendsOk {
  public IngameCommendsOk() {
  }
  public string category { get; set; }
  public string res_id { get; set; }
  public StatInfoOK stat_info { get; set; }
  public EquipInfoOK equip_info { get; set; }
  public SupplyInfoOK supply_info { get; set; }
  public BasicInfoOK basic_info { get; set; }
}
