// Stand-in for the Sinapsis backend services and their serverless functions, which can't be had:
// see StandIn.cs.
Galsavel.Sinapsis.Backend.StandIn.Create(args).Run();
