<?xml version="1.0" encoding="utf-8"?>
<!-- Turns the OrderSummaryDS XML of a placed order (Order, Document, Content) into the thank-you page. The sheet is
     loaded without whitespace, so spaces between values are written with concat. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes"/>
  <xsl:template match="/OrderSummaryDS">
    <xsl:variable name="order" select="Order"/>
    <html>
      <head><title>Order <xsl:value-of select="$order/OrderNumber"/></title></head>
      <body style="font-family: Arial, sans-serif; font-size: 10pt">
        <h2>Thank you for your order</h2>
        <p>Order number: <b><xsl:value-of select="$order/OrderNumber"/></b></p>
        <xsl:for-each select="Document">
          <h3><xsl:value-of select="$order/Quantity"/> copies of <xsl:value-of select="Description"/></h3>
          <table cellpadding="2">
            <xsl:for-each select="Content">
              <tr><td>Print</td><td><xsl:value-of select="PrintColor"/>, <xsl:value-of select="PrintSides"/></td></tr>
              <tr><td>Paper</td><td><xsl:value-of select="PaperType"/></td></tr>
            </xsl:for-each>
            <tr><td>Binding</td><td><xsl:value-of select="BindingType"/></td></tr>
            <tr><td>Front cover</td><td><xsl:value-of select="concat(FrontCoverType, ' ', FrontCoverColor)"/></td></tr>
            <tr><td>Back cover</td><td><xsl:value-of select="concat(BackCoverType, ' ', BackCoverColor)"/></td></tr>
          </table>
        </xsl:for-each>
        <h3><xsl:value-of select="$order/DeliveryTypeDesc"/></h3>
        <xsl:if test="$order/PickupByDate">
          <p>Ready: <xsl:value-of select="$order/PickupByDate"/></p>
        </xsl:if>
        <xsl:if test="$order/ShipmentPriorityName and $order/ShippingTypeID != 1">
          <p><xsl:value-of select="concat($order/ShipmentPriorityName, ' ', $order/ShipmentPriorityDesc)"/></p>
        </xsl:if>
        <p><xsl:value-of select="$order/PickupLocName"/><br/>
        <xsl:value-of select="$order/PickupLocAddr1"/><br/>
        <xsl:if test="$order/PickupLocAddr2"><xsl:value-of select="$order/PickupLocAddr2"/><br/></xsl:if>
        <xsl:value-of select="concat($order/PickupLocCity, ', ', $order/PickupLocState, ' ', $order/PickupLocZip)"/><br/>
        <xsl:value-of select="concat($order/PickupLocPhone, ' ', $order/PickupLocEmail)"/></p>
        <p>Contact: <xsl:value-of select="concat($order/PickupByName, ' ', $order/PickupByPhone, ' ', $order/PickupByEmail)"/></p>
        <table cellpadding="2">
          <tr><td>Order</td><td align="right"><xsl:value-of select="$order/PriceOrder"/></td></tr>
          <tr><td>Discount</td><td align="right"><xsl:value-of select="$order/PriceDiscount"/></td></tr>
          <tr><td>Subtotal</td><td align="right"><xsl:value-of select="$order/PriceSubtotal"/></td></tr>
          <tr><td>Shipping</td><td align="right"><xsl:value-of select="$order/PriceShipping"/></td></tr>
          <tr><td>Tax</td><td align="right"><xsl:value-of select="$order/PriceTax"/></td></tr>
          <tr><td><b>Total</b></td><td align="right"><b><xsl:value-of select="$order/PriceTotal"/></b></td></tr>
        </table>
        <h3>Payment: <xsl:value-of select="$order/CCType"/></h3>
        <p><xsl:value-of select="concat($order/CCNumber, ' ', $order/CCExp)"/><br/>
        <xsl:value-of select="$order/CCName"/></p>
        <xsl:if test="$order/BillingAddrLine1">
          <p><xsl:value-of select="$order/BillingAddrAttn"/><br/>
          <xsl:value-of select="concat($order/BillingAddrLine1, ' ', $order/BillingAddrLine2)"/><br/>
          <xsl:value-of select="concat($order/BillingAddrCity, ', ', $order/BillingAddrState, ' ', $order/BillingAddrZip)"/></p>
        </xsl:if>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
