namespace Proto3
{
}
