namespace IxteTo.GuidsDefinitions
{
}
