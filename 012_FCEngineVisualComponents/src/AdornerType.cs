namespace FCEngine.VisualComponents
{
}
