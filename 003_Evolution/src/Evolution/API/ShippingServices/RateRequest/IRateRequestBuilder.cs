/*
 * Builds a rate request from packages. AddPackage(Package) returns the builder so calls can be
 * chained, and the request is produced as a string or written as XML.
 */
using System;
using System.Xml;

namespace Evolution.API.ShippingServices.RateRequest
{
    public interface IRateRequestBuilder
    {
        Package AddPackage();
        Package AddPackage(String packageIdentifier);
        IRateRequestBuilder AddPackage(Package p);
        String BuildRequest();

        void WriteXml(XmlWriter writer);
    }
}
