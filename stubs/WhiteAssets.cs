// Stand-in for the WhiteAssets namespace: CheckpointManager imports it and uses nothing from it.
namespace WhiteAssets
{
}
