<?xml version="1.0" encoding="utf-8"?>
<!-- Turns the OrderSummaryDS XML of a placed order into the thank-you page. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes"/>
  <xsl:template match="/OrderSummaryDS">
    <xsl:variable name="order" select="Order"/>
    <html>
      <head><title>Order <xsl:value-of select="$order/OrderNumber"/></title></head>
      <body style="font-family: Arial, sans-serif; font-size: 10pt">
        <h2>Thank you for your order</h2>
        <p>Order number: <b><xsl:value-of select="$order/OrderNumber"/></b><br/>
        Print jobs: <xsl:value-of select="$order/PrintJobCount"/></p>
        <table border="1" cellpadding="3" cellspacing="0">
          <tr><th>Print job</th><th>Copies</th><th>Paper</th><th>Color</th><th>Print</th><th>Double sided</th><th>Collate</th><th>Size</th><th>Binding</th><th>Front cover</th><th>Back cover</th><th>Subtotal</th></tr>
          <xsl:for-each select="PrintJob">
            <tr><td><xsl:value-of select="Name"/></td><td><xsl:value-of select="Copies"/></td><td><xsl:value-of select="Paper"/></td><td><xsl:value-of select="PaperColor"/></td><td><xsl:value-of select="PrintColor"/></td><td><xsl:value-of select="IsDoubleSided"/></td><td><xsl:value-of select="Collate"/></td><td><xsl:value-of select="PaperSize"/></td><td><xsl:value-of select="Binding"/></td><td><xsl:value-of select="FrontCover"/></td><td><xsl:value-of select="BackCover"/></td><td align="right"><xsl:value-of select="Subtotal"/></td></tr>
          </xsl:for-each>
        </table>
        <xsl:if test="$order/PickUp = 'Yes'">
          <h3>Pickup: <xsl:value-of select="$order/PickUp"/></h3>
          <p><xsl:value-of select="$order/PickUpDate"/><xsl:value-of select="' '"/><xsl:value-of select="$order/PickUpTime"/><br/>
          <xsl:value-of select="$order/PickUpLocation"/><br/>
          <xsl:value-of select="$order/PickUpAddress"/><br/>
          <xsl:value-of select="$order/PickUpCityStateZip"/><br/>
          <xsl:value-of select="$order/PickUpPhone"/><xsl:value-of select="' '"/><xsl:value-of select="$order/PickUpEmail"/></p>
          <p>Picked up by: <xsl:value-of select="$order/PickupByName"/><xsl:value-of select="' '"/><xsl:value-of select="$order/PickupByPhone"/><xsl:value-of select="' '"/><xsl:value-of select="$order/PickupByEmail"/></p>
        </xsl:if>
        <xsl:if test="$order/Delivery = 'Yes'">
          <h3>Delivery: <xsl:value-of select="$order/Delivery"/></h3>
          <p><xsl:value-of select="$order/DeliveryService"/><xsl:value-of select="' '"/><xsl:value-of select="$order/DeliveryServiceDescription"/><br/>
          Account: <xsl:value-of select="$order/DeliveryAccountNo"/><br/>
          Sent by: <xsl:value-of select="$order/DeliveryName"/><xsl:value-of select="' '"/><xsl:value-of select="$order/DeliveryPhone"/><xsl:value-of select="' '"/><xsl:value-of select="$order/DeliveryEmail"/></p>
          <p>Ship to: <xsl:value-of select="$order/DeliveryRecipientName"/><br/>
          <xsl:value-of select="$order/DeliveryRecipientCompany"/><br/>
          <xsl:value-of select="$order/DeliveryRecipientAddress"/><br/>
          <xsl:value-of select="$order/DeliveryRecipientCityStateZip"/><br/>
          <xsl:value-of select="$order/DeliveryRecipientPhone"/><xsl:value-of select="' '"/><xsl:value-of select="$order/DeliveryRecipientIsBusiness"/></p>
        </xsl:if>
        <table cellpadding="2">
          <tr><td>Order</td><td align="right"><xsl:value-of select="$order/PriceOrder"/></td></tr>
          <tr><td>Discount</td><td align="right"><xsl:value-of select="$order/PriceDiscount"/></td></tr>
          <tr><td>Subtotal</td><td align="right"><xsl:value-of select="$order/PriceSubtotal"/></td></tr>
          <tr><td>Shipping</td><td align="right"><xsl:value-of select="$order/PriceShipping"/></td></tr>
          <tr><td>Tax</td><td align="right"><xsl:value-of select="$order/PriceTax"/></td></tr>
          <tr><td><b>Total</b></td><td align="right"><b><xsl:value-of select="$order/PriceTotal"/></b></td></tr>
        </table>
        <h3>Payment: <xsl:value-of select="$order/BillingMethod"/></h3>
        <xsl:if test="$order/ShowBillingInfo = 'true'">
          <p><xsl:value-of select="$order/BillingCardNo"/><xsl:value-of select="' '"/><xsl:value-of select="$order/BillingExpiration"/><br/>
          <xsl:value-of select="$order/BillingName"/><br/>
          <xsl:value-of select="$order/BillingCompany"/><br/>
          <xsl:value-of select="$order/BillingAddress"/><br/>
          <xsl:value-of select="$order/BillingCityStateZip"/></p>
        </xsl:if>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
