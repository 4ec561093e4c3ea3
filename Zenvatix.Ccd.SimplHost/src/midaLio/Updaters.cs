/*
 * Three internal interfaces, each accepting a single integer, string or boolean update.
 */
namespace midaLio
{
  internal interface IIntegerUpdater
  {
    void DoIntegerUpdate(uint value);
  }

  internal interface IStringUpdater
  {
    void DoStringUpdate(string value);
  }

  internal interface IBinaryUpdater
  {
    void DoBinaryUpdate(bool value);
  }
}
